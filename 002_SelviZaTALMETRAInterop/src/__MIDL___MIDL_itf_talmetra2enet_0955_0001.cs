/*
 * NotEditing 0, Editing 1, EditingUnfocused 2; a zeroed value means NotEditing.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0955_0001
    {
        esriStateNotEditing = 0,
        esriStateEditing,
        esriStateEditingUnfocused
    }
}
