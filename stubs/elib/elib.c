/* Stand-in for the host's native elib.dll: the two lookups that SelviZa.LansaVel.RegistryUtils
   calls, each giving the key under HKEY_LOCAL_MACHINE where a product keeps its settings.
   Built as libelib.so beside the assemblies, where Mono looks for "elib.dll". */
const char *esmg_RegistryPathGetTALMETRA(void)
{
    return "SOFTWARE\\OBRALIA\\TALMETRA";
}

const char *esmg_RegistryPathGet(void)
{
    return "SOFTWARE\\OBRALIA\\IMAGINE";
}
