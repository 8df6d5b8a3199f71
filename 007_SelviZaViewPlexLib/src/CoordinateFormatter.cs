/*
 * Converts X/Y/Z coordinates between numbers and display text, following the current horizontal
 * unit and the chosen angle style. Setting HorizontalUnit decides whether X and Y are linear or
 * angular, and whether an angular unit is radians. formatXYZ, parseXYZ and
 * GetPreferredHorizontalUnitName all branch on that state together with AngleFormat, so the unit
 * should be set before they are used. Angular text is written and read as decimal degrees, radians
 * or degree:minute:second, and values are converted to the unit's own scale.
 */
using System;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib.SettingsDlg;

namespace SelviZa.ViewPlexLib
{
	public class CoordinateFormatter
	{
		private const double RADIAN_FACTOR = 57.295779513082;
		IUnit m_horizUnit;
		bool m_isRadians;
		/// <summary>
		/// Starts true, so until HorizontalUnit is set, X and Y are handled as plain numbers.
		/// </summary>
		bool m_linearXY = true;
		AngularUnitPref m_anglePref = AngularUnitPref.DecimalDegrees;

		public CoordinateFormatter()
		{
		}

		public IUnit HorizontalUnit 
		{
			get { return m_horizUnit; }
			set
			{
				m_horizUnit = value;
				// Any non-linear unit must be an IAngularUnit for the cast below. It counts as
				// radians only when RadiansPerUnit is exactly 1.0; otherwise its values are
				// treated as degrees.
				m_linearXY = (m_horizUnit is ILinearUnit);
				if(!m_linearXY)
				{
					IAngularUnit unit = (IAngularUnit)m_horizUnit;
					m_isRadians = (unit.RadiansPerUnit == 1.0);
				}
				else 
					m_isRadians = false;
			}
		}

		public AngularUnitPref AngleFormat 
		{
			get { return m_anglePref; }
			set { m_anglePref = value; }
		}

		public void formatXYZ(double x, double y, double z, out string str_x, out string str_y, out string str_z)
		{
			if(m_linearXY) 
			{
				str_x = String.Format("{0,12:F4}", x);
				str_y = String.Format("{0,12:F4}", y);
			} 
			else 
			{
				switch(m_anglePref) 
				{
					case AngularUnitPref.DecimalDegrees:
					{
						// Radians become degrees here, e.g. 0.5 gives 28.6478897565.
						if(m_isRadians)
						{
							str_x = String.Format("{0,12:F10}", x * RADIAN_FACTOR);
							str_y = String.Format("{0,12:F10}", y * RADIAN_FACTOR);
						}
						else
						{
							str_x = String.Format("{0,12:F10}", x);
							str_y = String.Format("{0,12:F10}", y);
						}
						break;
					}
					case AngularUnitPref.DMS:
					{
						str_x = DmsString(x, true, 4);
						str_y = DmsString(y, false, 4);
						break;
					}
					// Every other preference prints radians, dividing degree values by the factor.
					default:
					{
						if(m_isRadians)
						{
							str_x = String.Format("{0,12:F10}", x);
							str_y = String.Format("{0,12:F10}", y);
						}
						else
						{
							str_x = String.Format("{0,12:F10}", (x / RADIAN_FACTOR));
							str_y = String.Format("{0,12:F10}", (y / RADIAN_FACTOR));
						}
						break;
					}
				}
			}
			// Z is not padded and always has four decimals, whatever the horizontal unit.
			str_z = z.ToString("F4");
		}

		public bool parseXYZ(string str_x, string str_y, string str_z, out double x, out double y, out double z)
		{
			try 
			{
				if(m_linearXY) 
				{
					x = System.Double.Parse(str_x);
					y = System.Double.Parse(str_y);
					z = System.Double.Parse(str_z);
				} 
				else 
				{
					// X takes its sign from an E or W letter and Y from N or S. The letter becomes
					// a space, which the parsers ignore at either end, as in "12.5W". If both
					// letters of a pair appear, only the first test applies.
					int longSign = 1;
					string latStr = string.Copy(str_x).ToLower();
					if(latStr.IndexOf('e') != -1)
					{
						latStr = latStr.Replace('e', ' ');
					}
					else if(latStr.IndexOf('w') != -1)
					{
						latStr = latStr.Replace('w', ' ');
						longSign = -1;
					}

					int latSign = 1;
					string longStr = string.Copy(str_y).ToLower();
					if(longStr.IndexOf('n') != -1)
					{
						longStr = longStr.Replace('n', ' ');
					}
					else if(longStr.IndexOf('s') != -1)
					{
						longStr = longStr.Replace('s', ' ');
						latSign = -1;
					}

					if(m_anglePref == AngularUnitPref.DMS) 
					{
						string[] ddmmss;
						double dd;
						int sign;

						// A missing field makes the indexing throw, and the catch turns that into
						// false. For example, "12:30:36w" gives 12 + 0.5 + 0.01 = 12.51, and then
						// W makes it -12.51.
						ddmmss = latStr.Split(new char[] {':'}, 3);

						dd = System.Int32.Parse(ddmmss[0]);
						// The sign comes from the degree field, and minutes and seconds add to its
						// magnitude, e.g. "-12:30:36" gives -12.51 and "-0:30:00" gives -0.5.
						sign = ddmmss[0].Trim().StartsWith("-") ? -1 : 1;
						x = System.Math.Abs(dd) + (System.Int32.Parse(ddmmss[1]) / 60.0) + (System.Double.Parse(ddmmss[2]) / 3600.0);
						x *= sign;

						ddmmss = longStr.Split(new char[] {':'}, 3);

						dd = System.Int32.Parse(ddmmss[0]);
						sign = ddmmss[0].Trim().StartsWith("-") ? -1 : 1;
						y = System.Math.Abs(dd) + (System.Int32.Parse(ddmmss[1]) / 60.0) + (System.Double.Parse(ddmmss[2]) / 3600.0);
						y *= sign;
					}
					else 
					{
						x = System.Double.Parse(latStr);
						y = System.Double.Parse(longStr);
					}

					x *= longSign;
					y *= latSign;

					// Converts the value from the style it was typed in to the unit's scale.
					// Degrees typed for a radian unit are divided, and radians typed for a degree
					// unit are multiplied.
					if(m_isRadians && m_anglePref != AngularUnitPref.Radians)
					{
						x = x / RADIAN_FACTOR;
						y = y / RADIAN_FACTOR;
					}
					else if(!m_isRadians && m_anglePref == AngularUnitPref.Radians)
					{
						x = x * RADIAN_FACTOR;
						y = y * RADIAN_FACTOR;
					}
					z = System.Double.Parse(str_z);
				}
			} 
			catch
			{
				// A failure in any field zeroes all three outputs.
				x = y = z = 0;
				return false;
			}
			return true;
		}

		public string GetPreferredHorizontalUnitName()
		{
			// Any style other than decimal degrees or DMS gets the radians label, as in formatXYZ.
			if(m_linearXY) 
			{
				return m_horizUnit.Name;
			} 
			else 
			{
				switch(m_anglePref) 
				{
					case AngularUnitPref.DecimalDegrees:
						return ViewPlexResources.VPStatusBar_Pref_DecimalDegrees;
					case AngularUnitPref.DMS:
						return ViewPlexResources.VPStatusBar_Pref_DMS;
					default:
						return ViewPlexResources.VPStatusBar_Pref_Radians;
				}
			}
		}

		/// <summary>
		/// internal method.
		/// </summary>
		/// <param name="angle">Angle in the horizontal unit (degrees or radians)</param>
		/// <param name="precision">10^-precision</param>
		private string DmsString(double angle, bool isLongitude, int precision)
		{
			double d_angle = angle;
			if(m_isRadians) 
			{
				d_angle *= RADIAN_FACTOR;
			}

			// Only longitude is wrapped, into (-180, 180]: 190 becomes -170 and -180 becomes 180.
			if(isLongitude) 
			{
				while (d_angle >= 180.0) 
				{
					d_angle -= 360.0;
				};
				
				while (d_angle <= -180.0) 
				{
					d_angle += 360.0;
				};
			}

			// The sign is kept apart, so that an angle between -1 and 0 keeps it, and dd, mm and ss
			// come from the magnitude: -12.51 gives -, 12, 30, 36.
			bool negative = d_angle < 0;
			d_angle = System.Math.Abs(d_angle);
			int dd = (int)(d_angle);
			int mm = (int)((d_angle - dd) * 60);

			double ss = ((d_angle - dd - mm/60.0)*60.0*60.0);
			// small correction for numerical rounding errors
			double maxSec = 60.0 - 0.5 * System.Math.Pow(10.0, (-1.0 * precision));
			
			// Seconds that would round to 60 carry into the minute, and minute 59 carries into the
			// degree. With precision 4 the limit is 59.99995, so 12.99999999 gives 13:00:00 rather
			// than 12:59:60.
			if (ss >= maxSec) 
			{
				ss = 0;
				if(mm == 59) 
				{
					mm = 0;
					dd++;
				}
				else 
				{
					mm++;
				}
			}

			return DmsString(isLongitude, negative, dd, mm, ss);
		}

		private string DmsString(bool isLongitude, bool negative, int dd, int mm, double ss)
		{
			// Positive angles get a "+", negative ones a "-", zero none. Longitude pads degrees to
			// three digits ("+012:30:36.000000"), latitude to two.
			string sign = negative ? "-" : (dd > 0 || mm > 0 || ss > 0) ? "+" : "";
			if(isLongitude) 
			{
				return sign + string.Format("{0,3:D3}:{1,2:D2}:{2,9:F6}", dd, mm, ss);
			} 
			else 
			{
				return sign + string.Format("{0,2:D2}:{1,2:D2}:{2,9:F6}", dd, mm, ss);
			}
		}
	}
}
