/*
 * Integer codes for spatial reference parameters, running from 0x186a1 (100001) to 0x186cf. Some
 * of the gaps in that range are taken by esriSRParameter2Type and esriSRParameter3Type, and no
 * value repeats across the three enums.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("626441B0-CA8D-11D1-BC93-0000F875BCCE")]
    public enum esriSRParameterType
    {
        esriSRParameter_FalseEasting = 0x186a1,
        esriSRParameter_FalseNorthing = 0x186a2,
        esriSRParameter_ScaleFactor = 0x186a3,
        esriSRParameter_Azimuth = 0x186a4,
        esriSRParameter_CentralMeridian = 0x186aa,
        esriSRParameter_LongitudeOfOrigin = 0x186ab,
        esriSRParameter_LongitudeOfCenter = 0x186ac,
        esriSRParameter_LongitudeOf1st = 0x186ad,
        esriSRParameter_LongitudeOf2nd = 0x186ae,
        esriSRParameter_CentralParallel = 0x186b4,
        esriSRParameter_LatitudeOfOrigin = 0x186b5,
        esriSRParameter_LatitudeOfCenter = 0x186b6,
        /// <summary>
        /// Declared ahead of LatitudeOf1st and LatitudeOf2nd but numbered after them (0x186b9
        /// against 0x186b7), so each member is defined by its value, not by where it is listed.
        /// </summary>
        esriSRParameter_StandardParallel1 = 0x186b9,
        esriSRParameter_StandardParallel2 = 0x186ba,
        esriSRParameter_LatitudeOf1st = 0x186b7,
        esriSRParameter_LatitudeOf2nd = 0x186b8,
        /// <summary>
        /// The translations, the rotations, ScaleDifference and NameDataset take the consecutive
        /// block 0x186c8 to 0x186cf.
        /// </summary>
        esriSRParameter_XAxisTranslation = 0x186c8,
        esriSRParameter_YAxisTranslation = 0x186c9,
        esriSRParameter_ZAxisTranslation = 0x186ca,
        esriSRParameter_XAxisRotation = 0x186cb,
        esriSRParameter_YAxisRotation = 0x186cc,
        esriSRParameter_ZAxisRotation = 0x186cd,
        esriSRParameter_ScaleDifference = 0x186ce,
        esriSRParameter_NameDataset = 0x186cf
    }
}
