// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the preference database behind
// ERasterStatusClass. A working replacement: one store per process, read from a per-user file, that
// every administrator shares; Save writes it back, so a value set and saved is read again after a
// restart. Reading a key that holds no value throws, as the callers expect; the display's own keys
// start with the values the host installs. Compiled into the 002 assembly.
//
// The file is <ApplicationData>/TALMETRA/preferences.xml (on Linux ~/.config/TALMETRA/preferences.xml):
//   <preferences>
//     <category name="TerrainEditor">
//       <pref key="selection_tolerance" value="5" />
//     </category>
//   </preferences>
// Values are kept as text: booleans as true/false, numbers in the invariant culture, colours as
// "red,green,blue,alpha".
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Xml;

    public partial interface IAdministerPreferences
    {
        bool get_Boolean(string category, string key);
        void set_Boolean(string category, string key, bool value);
        double get_Number(string category, string key);
        void set_Number(string category, string key, double value);
        string get_String(string category, string key);
        void set_String(string category, string key, string value);
        /// <summary>An enumeration is stored as the name of its value.</summary>
        string get_Enumeration(string category, string key);
        void set_Enumeration(string category, string key, string value);
        PreferredColor get_Color(string category, string key);
    }

    public partial interface IStructuredPersistenceBuffer
    {
        /// <summary>Writes the preferences to the per-user file.</summary>
        void Save(bool user, bool global);
    }

    public partial interface IPreferenceManager
    {
        IAdministerPreferences get_Administrator(bool user, bool global, string application);
    }

    [ComImport, Guid("8BBF42AE-74D4-4408-B4FB-22E664F21DAE"), CoClass(typeof(ERasterStatusClass))]
    public partial interface ERasterStatus : IPreferenceManager
    {
        IAdministerPreferences get_Administrator(bool user, bool global);
    }

    public class ERasterStatusClass : ERasterStatus
    {
        public IAdministerPreferences get_Administrator(bool user, bool global, string application)
        {
            return PreferenceStore.Instance;
        }

        public IAdministerPreferences get_Administrator(bool user, bool global)
        {
            return PreferenceStore.Instance;
        }
    }

    /// <summary>The preferences of this process, loaded from the installation's defaults and the per-user file when first used.</summary>
    public partial class PreferenceStore : IAdministerPreferences, IStructuredPersistenceBuffer
    {
        private static PreferenceStore s_instance;
        private readonly Dictionary<string, Dictionary<string, string>> m_values =
            new Dictionary<string, Dictionary<string, string>>();

        public static PreferenceStore Instance
        {
            get
            {
                lock (typeof(PreferenceStore))
                {
                    if (s_instance == null)
                    {
                        s_instance = new PreferenceStore();
                        s_instance.Load();
                    }
                    return s_instance;
                }
            }
        }

        public static string FilePath
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TALMETRA"), "preferences.xml");
            }
        }

        /// <summary>
        /// The display's own preferences (category "dvo"), which the host installs with these values:
        /// bilinear resampling, the red/blue anaglyph rather than the British red/green one, and the
        /// anaglyph always, as the display stand-in has no stereo hardware.
        /// </summary>
        private static readonly string[] s_displayDefaults =
            { "forcenearestneighborresampling", "false", "forceanaglyphstereo", "true", "usebritishanaglyph", "false" };

        private void Load()
        {
            for (int i = 0; i < s_displayDefaults.Length; i += 2)
                Set("dvo", s_displayDefaults[i], s_displayDefaults[i + 1]);
            LoadDefaults();
            if (File.Exists(FilePath))
                LoadFile(FilePath);
        }

        /// <summary>Reads a file of the user's format: preferences/category[@name]/pref[@key, @value].</summary>
        private void LoadFile(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement category in doc.SelectNodes("/preferences/category"))
                foreach (XmlElement pref in category.SelectNodes("pref"))
                    Set(category.GetAttribute("name"), pref.GetAttribute("key"), pref.GetAttribute("value"));
        }

        public void Save(bool user, bool global)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("preferences");
            doc.AppendChild(root);
            lock (m_values)
            {
                foreach (KeyValuePair<string, Dictionary<string, string>> category in m_values)
                {
                    XmlElement c = doc.CreateElement("category");
                    c.SetAttribute("name", category.Key);
                    root.AppendChild(c);
                    foreach (KeyValuePair<string, string> pref in category.Value)
                    {
                        XmlElement p = doc.CreateElement("pref");
                        p.SetAttribute("key", pref.Key);
                        p.SetAttribute("value", pref.Value);
                        c.AppendChild(p);
                    }
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            doc.Save(FilePath);
        }

        private string Get(string category, string key)
        {
            lock (m_values)
            {
                Dictionary<string, string> values;
                string value;
                if (category != null && key != null && m_values.TryGetValue(category, out values) && values.TryGetValue(key, out value))
                    return value;
            }
            throw new COMException(string.Format("The preference {0}/{1} has no value.", category, key));
        }

        private void Set(string category, string key, string value)
        {
            lock (m_values)
            {
                Dictionary<string, string> values;
                if (!m_values.TryGetValue(category, out values))
                    m_values[category] = values = new Dictionary<string, string>();
                values[key] = value ?? "";
            }
        }

        public bool get_Boolean(string category, string key)
        {
            return bool.Parse(Get(category, key));
        }

        public void set_Boolean(string category, string key, bool value)
        {
            Set(category, key, value ? "true" : "false");
        }

        public double get_Number(string category, string key)
        {
            return double.Parse(Get(category, key), CultureInfo.InvariantCulture);
        }

        public void set_Number(string category, string key, double value)
        {
            Set(category, key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public string get_String(string category, string key)
        {
            return Get(category, key);
        }

        public void set_String(string category, string key, string value)
        {
            Set(category, key, value);
        }

        public string get_Enumeration(string category, string key)
        {
            return Get(category, key);
        }

        public void set_Enumeration(string category, string key, string value)
        {
            Set(category, key, value);
        }

        public PreferredColor get_Color(string category, string key)
        {
            string[] parts = Get(category, key).Split(',');
            PreferredColor c = new PreferredColor();
            c.red = byte.Parse(parts[0], CultureInfo.InvariantCulture);
            c.green = byte.Parse(parts[1], CultureInfo.InvariantCulture);
            c.blue = byte.Parse(parts[2], CultureInfo.InvariantCulture);
            c.alpha = byte.Parse(parts[3], CultureInfo.InvariantCulture);
            return c;
        }
    }
}
