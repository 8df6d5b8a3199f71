/*
 * Normal 0, Template 1, Document 2; zero maps to Normal.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0946_0001
    {
        esriDocumentTypeNormal = 0,
        esriDocumentTypeTemplate = 1,
        esriDocumentTypeDocument = 2
    }
}
