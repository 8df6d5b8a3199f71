/*
 * Any 1, Origin 2, Destination 3; Any is not the zero default.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0931_0001
    {
        esriRelRoleAny = 1,
        esriRelRoleOrigin,
        esriRelRoleDestination
    }
}
