using System;
using Microsoft.Win32;


using SelviZa.LansaVel;
namespace SelviZa.Utils
{
	/// <summary>
	/// Common LPS registry path utilities 
	/// </summary>
	public class RegUtils
	{
		public RegUtils()
		{
		}
		/// <summary>
		/// get the installation path for LPS 
		/// </summary>
		/// <returns></returns>
		public static string ImagineHome()
		{
            // An empty string means not yet looked up, so a lookup that returns empty is repeated
            // on every call.
            if(s_imagineHomePath=="")
            {
                // The lookup is cached in a static field for the life of the process.
                s_imagineHomePath = s_RegUtils.GetIMAGINEHomePath();
            }
			return s_imagineHomePath;
		}
		/// <summary>
		/// Get the $LGHOME environment
		/// </summary>
		/// <returns></returns>
        public static string TALMETRAHome()
        {
            // Lazily caches the home path; every cursor and icon path below is built from it.
            if(s_lpsHomePath == "")
            {
                s_lpsHomePath = s_RegUtils.GetLPSHomePath();
            }
            return s_lpsHomePath;
        }
		/// <summary>
		/// Get the ArcGIS $LGHOME
		/// </summary>
		/// <returns></returns>
        public static string ESRIGIOHome()
        {
            if(s_esriHomePath == "")
            {
                s_esriHomePath = get_esri_talmetra_home();
            }
            return s_esriHomePath;
        }

        /// <summary>
        /// Get the Geodatabase extensions $LGHOME location
        /// </summary>
        /// <returns></returns>
        public static string ExtensionsTALMETRAHome()
        {
            if(s_extensionsHomePath == "")
            {
                s_extensionsHomePath = get_extensions_talmetra_home();
            }
            return s_extensionsHomePath;
        }


        /// <summary>
        /// Get the ArcGIS Env. settings for $LGHOME in the ESRI registry
        /// HKEY_LOCAL_MACHINE\Software\ESRI\Raster\Environment
        /// 
        /// </summary>
        /// <returns></returns>
        private static string get_esri_talmetra_home()
        {
            string LGHome = "";
            try
            {
                // A missing key gives an empty string; registry access errors are swallowed by the
                // catch below and also give an empty string.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ESRI\Raster\Environment");
                if(key == null)
                {
                    return LGHome;
                }
                // If the value is absent the result is null, not empty, so the cache check in
                // ESRIGIOHome sees it as set.
                LGHome = (string)key.GetValue(TALMETRA_HOME);
            }
            catch {}
            return LGHome;
        }

		// This could be made dynamic to extensions obtain the extensions version at runtime.
		private const string  TALMETRA_HOME = "TALMETRA_HOME";
		private const string  esri = @"SOFTWARE\ESRI\Raster\Environment";
        private const string  talmetra_env_string = @"\Environment";
        private const string  extensions = @"SOFTWARE\OBRALIA\ArcGIS Extensions";

        /// <summary>
        /// Get the Extension Env. settings for $LGHOME in the Extensions registry
        /// HKEY_LOCAL_MACHINE\Software\OBRALIA\ArcGIS Extensions
        /// Note: It doesn't really matter which version of the Extensions we use, as long as we use the same one in all cases.
        /// Therefore, use the Current Version.
        /// </summary>
        /// <returns></returns>
        private static string get_extensions_talmetra_home()
        {
            string LGHome = "";
            try
            {
                // The version subkey name is read from "Current Version" under the extensions
                // path, then "\Environment" is appended to it.
                string regPath = s_RegUtils.GetExtensionsRegPath();
                RegistryKey key = Registry.LocalMachine.OpenSubKey(regPath);
                // If the base key or the value is missing this throws, and the catch returns an
                // empty string.
                string cur_version = key.GetValue("Current Version").ToString();
                key = Registry.LocalMachine.OpenSubKey(regPath + @"\" + cur_version + talmetra_env_string);
                if(key == null)
                {
                    return LGHome;
                }
                LGHome = (string)key.GetValue(TALMETRA_HOME);
            }
            catch {}
            return LGHome;
        }

        /// <summary>
        /// Shared by every static lookup in this class; it is created when the type is first used.
        /// </summary>
        private static SelviZa.LansaVel.RegistryUtils s_RegUtils = 
            new SelviZa.LansaVel.RegistryUtils();
        private static string s_lpsHomePath = "";
        private static string s_imagineHomePath = "";
        private static string s_esriHomePath = "";
        private static string s_extensionsHomePath = "";
	}
}
