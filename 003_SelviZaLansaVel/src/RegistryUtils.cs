using System;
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
	}
}
