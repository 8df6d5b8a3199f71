#region Using directives

using System.Reflection;
using System.Runtime.InteropServices;

#endregion


[assembly: AssemblyVersion("9.2.0.890")]
[assembly: AssemblyFileVersion("9.2.0.890")]
[assembly: AssemblyTitle("LPS 9.2")]
[assembly: AssemblyCompany("Contoso Mapping Ltd.")]
[assembly: AssemblyCopyright("2007")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyProduct("LPS 9.2")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]

#if ALRINOR_KEY
[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile(@"..\..\..\..\sources_talmetra\AlrinorKeys.snk")]
[assembly: AssemblyKeyName("")]
#endif

namespace SelviZa.LansaVel
{
    public class VersionContants
    {
        public const string AssemblyVersion             = "9.2.0.890";
        public const string AssemblyFileVersion         = "9.2.0.890";
        public const string AssemblyTitle               = "LPS 9.2";
        public const string AssemblyCompany             = "Contoso Mapping Ltd.";
        public const string AssemblyCopyright           = "2007";
        public const string AssemblyTrademark           = "";
        public const string AssemblyProduct             = "LPS 9.2";
        public const string AssemblyCulture             = "";
        public const bool   AssemblyDelaySign           = false;
        public const string AssemblyKeyFile             = @"..\..\..\..\sources_talmetra\AlrinorKeys.snk";
        public const string AssemblyKeyName             = "";
    }
}
