/*
 * Checks how coordinates become text and back in a chosen unit and angle format, how the status
 * bar labels projected, compound and local systems, how a projected project converts metres to its
 * ground unit, how preferences round-trip by name through the shared store, and how the pairing
 * page rejects a fractional overlap. The preference fact writes to PreferenceStore.Instance under
 * the section "PrefTest". The ground-unit fact writes a temporary project file, starts the
 * application on it, and deletes the file after closing.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using SelviZa.ViewPlexLib.SettingsDlg;
using Xunit;

namespace ViewPlex.Tests
{
    /// <summary>
    /// The rules under the settings, status bar and preference jobs: coordinates and units as text,
    /// the coordinate system's names, the ground-unit conversion, preferences by name and a page's
    /// refusal.
    /// </summary>
    public class UnitsAndPreferencesTests
    {
        /// <summary>
        /// Degree's factor is PI/180 and Radian's is 1; the Radians and DecimalDegrees checks below
        /// depend on these two factors.
        /// </summary>
        private static readonly IUnit Degree = new AngularUnitStandIn("Degree", Math.PI / 180);
        private static readonly IUnit Radian = new AngularUnitStandIn("Radian", 1);

        /// <summary>
        /// Formats one point through a fresh formatter. Z is fixed at 12.34567, so the third result
        /// shows Z's rounding, 12.3457 in the metre case.
        /// </summary>
        private static string[] Format(IUnit unit, AngularUnitPref pref, double x, double y)
        {
            CoordinateFormatter f = new CoordinateFormatter();
            f.HorizontalUnit = unit;
            f.AngleFormat = pref;
            string sx, sy, sz;
            f.formatXYZ(x, y, 12.34567, out sx, out sy, out sz);
            return new[] { sx, sy, sz };
        }

        [Fact]
        public void CoordinatesAreFormattedInTheirUnitAndTheChosenAngles()
        {
            // With a linear unit the angle preference plays no part: each value keeps four
            // decimals, and X gains a leading space that brings it to twelve characters like Y.
            Assert.Equal(new[] { " 500420.5000", "5300350.2500", "12.3457" }, Format(new LinearUnitStandIn("Meter", 1), AngularUnitPref.DMS, 500420.5, 5300350.25));
            // Longitude wraps into (-180, 180); a positive angle is signed too.
            string[] dms = Format(Degree, AngularUnitPref.DMS, 190, 12.51);
            // 190 wraps to -170. For 12.51: 0.51 degrees is 30.6 minutes, and 0.6 minutes is 36
            // seconds, giving +12:30:36.
            Assert.Equal(new[] { "-170:00: 0.000000", "+12:30:36.000000" }, new[] { dms[0], dms[1] });
            // Under a degree keeps its sign, and the seconds carry into the minutes and degrees, away from zero.
            Assert.Equal(new[] { "-000:30: 0.000000", "-13:00: 0.000000" }, Format(Degree, AngularUnitPref.DMS, -0.5, -12.99999999).Take(2));
            // 180 degrees shown in radians is pi to ten decimals.
            Assert.Equal("3.1415926536", Format(Degree, AngularUnitPref.Radians, 180, 0)[0]);
            // The reverse case: pi/2 in a radian unit is shown as 90 degrees with ten decimals.
            Assert.Equal("90.0000000000", Format(Radian, AngularUnitPref.DecimalDegrees, Math.PI / 2, 0)[0]);

            CoordinateFormatter f = new CoordinateFormatter();
            f.HorizontalUnit = Degree;
            f.AngleFormat = AngularUnitPref.DMS;
            double x, y, z;
            // The hemisphere letter sets the sign, and a lowercase letter is accepted. W makes
            // 12:30:36 into -12.51, and 47:51:00 is 47 + 51/60 = 47.85.
            Assert.True(f.parseXYZ("12:30:36W", "47:51:00n", "5", out x, out y, out z));
            // Sums of sixtieths are not exact in binary, so the values are compared to nine
            // decimals.
            Assert.Equal(new[] { -12.51, 47.85, 5 }, new[] { x, y, z }, new Rounded(9));
            // A minus on a zero-degree value still applies to the minutes: -0:30:00 is -0.5, not
            // +0.5.
            Assert.True(f.parseXYZ("-0:30:00", "-0:15:00", "5", out x, out y, out z));
            Assert.Equal(new[] { -0.5, -0.25 }, new[] { x, y });
            // This input is rejected as a whole, and all three outputs, z included, come back as
            // zero rather than partly filled.
            Assert.False(f.parseXYZ("12:30", "1:2:3", "5", out x, out y, out z));
            Assert.Equal(new double[] { 0, 0, 0 }, new[] { x, y, z });
        }

        /// <summary>
        /// Counts two doubles as equal when their difference rounds to zero at m_digits decimals.
        /// GetHashCode returns 0 for every value, so hashing never separates values that this
        /// equality would join.
        /// </summary>
        private class Rounded : System.Collections.Generic.IEqualityComparer<double>
        {
            private readonly int m_digits;
            public Rounded(int digits) { m_digits = digits; }
            public bool Equals(double a, double b) { return Math.Round(a - b, m_digits) == 0; }
            public int GetHashCode(double a) { return 0; }
        }

        [Fact]
        public void TheStatusBarNamesTheDatumsAndUnitsOfEachKindOfSystem()
        {
            IDatum wgs = new DatumStandIn("WGS 84", null);
            ILinearUnit foot = new LinearUnitStandIn("Foot_US", 0.3048006096);
            var geographic = new GeographicCoordinateSystemStandIn("WGS 84", (IAngularUnit)Degree, wgs, foot);
            using (VPStatusBar bar = new VPStatusBar())
            {
                bar.Initialize();
                // A projected system labels X and Y with the projection name and, in brackets, the
                // datum of its geographic system. The unit text comes from the linear unit.
                bar.SetCoordinateSystem(new ProjectedCoordinateSystemStandIn("UTM", foot, new ProjectionStandIn("Transverse Mercator"), geographic, foot), AngularUnitPref.DMS);
                Assert.Equal(new[] { "Transverse Mercator (WGS 84)   X:    Y:    Foot_US", "WGS 84   Z:    Foot_US" }, new[] { bar.Panels[0].Text, bar.Panels[1].Text });
                // The horizontal part here is geographic, so the panel says Geographic, labels Lon
                // and Lat, and shows the angle preference (RADS for Radians). The second panel
                // takes the vertical datum and its unit.
                bar.SetCoordinateSystem(new CompoundCoordinateSystemStandIn(geographic, new VerticalCoordinateSystemStandIn(new DatumStandIn("NAVD 88", null), foot)), AngularUnitPref.Radians);
                Assert.Equal(new[] { "Geographic (WGS 84)   Lon:    Lat:    RADS", "NAVD 88   Z:    Foot_US" }, new[] { bar.Panels[0].Text, bar.Panels[1].Text });
                // A local system is labelled LOCAL CS on both panels, and its Z panel carries no
                // unit text.
                bar.SetCoordinateSystem(new LocalCoordinateSystemStandIn("site", foot, null), AngularUnitPref.DMS);
                Assert.Equal(new[] { "LOCAL CS   X:    Y:    Foot_US", "LOCAL CS   Z:    " }, new[] { bar.Panels[0].Text, bar.Panels[1].Text });
            }
        }

        [Fact]
        public void GroundUnitsOfAProjectedProjectAreItsLinearUnit()
        {
            // A GUID in the name keeps each run's file apart.
            string project = Path.Combine(Path.GetTempPath(), "feet-" + Guid.NewGuid().ToString("N") + ".xml");
            // The project is in US survey feet: 0.3048006096 metres per unit.
            File.WriteAllText(project, "<project name=\"feet\"><coordinateSystem type=\"projected\" name=\"State plane\"><unit name=\"Foot_US\" metersPerUnit=\"0.3048006096\" />"
                + "<datum name=\"NAD 83\"><spheroid name=\"GRS 1980\" semiMajorAxis=\"6378137\" inverseFlattening=\"298.257222101\" /></datum></coordinateSystem></project>");
            SelviZa.ViewPlexLib.ViewPlex viewPlex = ViewPlexApp.Program.Start(new[] { project });
            try
            {
                // The anchor point counts for geographic systems only.
                viewPlex.SetConversionAnchorPoint(9, 60);
                // 1 / 0.3048006096 = 3.2808333 feet per metre.
                Assert.Equal(3.2808333, viewPlex.MetersToGroundUnits(1), 7);
                // Converting to ground units and back returns 10 to nine decimals.
                Assert.Equal(10, viewPlex.GroundUnitsToMeters(viewPlex.MetersToGroundUnits(10)), 9);
            }
            finally
            {
                // Runs in finally so that a failed assertion still closes the application and
                // removes the file.
                viewPlex.Close();
                File.Delete(project);
            }
        }

        [Fact]
        public void PreferencesAreReadBackByNameAndUnknownValuesKeepTheDefaults()
        {
            // The store is a shared instance; the "PrefTest" section keeps these writes apart from
            // other sections.
            IAdministerPreferences store = PreferenceStore.Instance;
            // Written in lowercase, "dms" still reads back as DMS.
            store.set_Enumeration("PrefTest", "AngularUnitPref", "dms");
            // No value has this name, so imageLoad keeps its default, LoadDefaultAlways.
            store.set_Enumeration("PrefTest", "ImageLoadPref", "LoadNowhere");
            // 80.9 reads back as 80: the fraction is dropped, not rounded up.
            store.set_Number("PrefTest", "CorrelationContrast", 80.9);
            // Two keys differ only in case. The value read back is 7, the one written under the
            // lowercase spelling.
            store.set_Number("PrefTest", "cursorColorBlue", 7);
            store.set_Number("PrefTest", "CursorColorBlue", 9);
            VPPreferences prefs = new VPPreferences("PrefTest", new LGGMCommandManagerClass());
            prefs.ReadPrefs();
            Assert.Equal(AngularUnitPref.DMS, prefs.angularDisplayUnits);
            Assert.Equal(ImageLoadPref.LoadDefaultAlways, prefs.imageLoad);
            Assert.Equal(new[] { 80, 7 }, new[] { prefs.CorrelationContrast, prefs.cursorColorBlue });

            prefs.draStretch = dvoRasterStretchType.dvo_stretch_std_dev;
            prefs.cursorMode.LastCmdString = "SetRecenterCursorMode";
            // Enums are written by their names, and the cursor mode as its command string under
            // "CursorMode".
            prefs.WritePrefs();
            Assert.Equal(new[] { "DMS", "dvo_stretch_std_dev", "SetRecenterCursorMode" }, new[] {
                store.get_Enumeration("PrefTest", "AngularUnitPref"), store.get_Enumeration("PrefTest", "dvoRasterStretchType"), store.get_String("PrefTest", "CursorMode") });
        }

        [Fact]
        public void ThePairingPageRefusesAnOverlapThatIsNoWholeNumber()
        {
            using (ImagePairCriteriaTabPage page = new ImagePairCriteriaTabPage("PairTest", null))
            {
                // Find searches child controls recursively for the control named "Thresh".
                NumericUpDown overlap = (NumericUpDown)page.Controls.Find("Thresh", true)[0];
                Assert.Equal("50", overlap.Text);
                // 12.5 is refused: the text stays 50 and the page is not dirty. A whole 60 is
                // taken and marks the page dirty.
                overlap.Text = "12.5";
                Assert.Equal("50", overlap.Text);
                Assert.False(page.IsDirty);
                overlap.Text = "60";
                Assert.True(page.IsDirty);
            }
        }
    }
}
