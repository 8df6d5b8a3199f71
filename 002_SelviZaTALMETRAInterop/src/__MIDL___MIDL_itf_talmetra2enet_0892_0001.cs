/*
 * Values 0, 1, 2; only the first is written out explicitly.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0892_0001
    {
        esriFileSystemWorkspace = 0,
        esriLocalDatabaseWorkspace,
        esriRemoteDatabaseWorkspace
    }
}
