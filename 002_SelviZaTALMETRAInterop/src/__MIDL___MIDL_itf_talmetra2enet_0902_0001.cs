/*
 * Implicit values from 0: SmallInteger 0 up to Blob 8, with OID 6 and Geometry 7.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0902_0001
    {
        esriFieldTypeSmallInteger = 0,
        esriFieldTypeInteger,
        esriFieldTypeSingle,
        esriFieldTypeDouble,
        esriFieldTypeString,
        esriFieldTypeDate,
        esriFieldTypeOID,
        esriFieldTypeGeometry,
        esriFieldTypeBlob
    }
}
