using System;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace SelviZa.LansaVel
{
	public class RegistryUtils
	{
        [DllImport("elib.dll", CharSet = CharSet.Auto, EntryPoint="esmg_RegistryPathGetTALMETRA") ] 
        private static extern IntPtr esmg_RegistryPathGetTALMETRA();
        private string m_LPSRegPath;
		public string GetLPSRegPath()
		{
			// The pointer refers to memory owned by the native library and is never freed here; a
			// zero pointer makes PtrToStringAnsi return null, and that null is what the caller
			// receives.
			IntPtr p = esmg_RegistryPathGetTALMETRA();
			// The string is read as ANSI whatever CharSet says, because CharSet only affects
			// string parameters and this call takes none.
			m_LPSRegPath = Marshal.PtrToStringAnsi(p);
			return m_LPSRegPath;
		}

        [DllImport("elib.dll", CharSet = CharSet.Auto, EntryPoint="esmg_RegistryPathGet") ] 
        private static extern IntPtr esmg_RegistryPathGet();
        private string m_IMAGINERegPath;
		public string GetIMAGINERegPath()
		{
			IntPtr p = esmg_RegistryPathGet();
			m_IMAGINERegPath = Marshal.PtrToStringAnsi(p);
			return m_IMAGINERegPath;
		}

		/// <summary>
		/// The installation folder, with a trailing separator, since callers append file names to
		/// it. The environment variable names it on this machine; otherwise the product's registry
		/// key does, and the program's own folder is the last resort.
		/// </summary>
		public string GetLPSHomePath()
		{
			return GetHomePath("TALMETRA_HOME", GetLPSRegPath());
		}

		public string GetIMAGINEHomePath()
		{
			return GetHomePath("IMAGINE_HOME", GetIMAGINERegPath());
		}

		/// <summary>
		/// The key under HKEY_LOCAL_MACHINE whose "Current Version" names the extensions' version.
		/// </summary>
		public string GetExtensionsRegPath()
		{
			return @"SOFTWARE\OBRALIA\ArcGIS Extensions";
		}

		private static string GetHomePath(string variable, string regPath)
		{
			string home = Environment.GetEnvironmentVariable(variable);
			if ((home == null || home == "") && regPath != null)
			{
				try
				{
					RegistryKey key = Registry.LocalMachine.OpenSubKey(regPath);
					if (key != null)
						home = key.GetValue(variable) as string;
				}
				catch {}
			}
			if (home == null || home == "")
				home = AppDomain.CurrentDomain.BaseDirectory;
			if (!home.EndsWith(Path.DirectorySeparatorChar.ToString()))
				home += Path.DirectorySeparatorChar;
			return home;
		}
	}
}
