/*
 * Projected coordinate system codes for world, sphere and polar projections. None of these values
 * overlaps a value in esriSRProjCS2Type.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("67B5AF0A-5C5F-11D5-9FEE-00C04F6BDD7F")]
    public enum esriSRProjCS3Type
    {
        /// <summary>
        /// Each World member is its Sphere counterpart plus 1000: World_Aitoff 0xd31b (54043) minus
        /// Sphere_Aitoff 0xcf33 (53043) is 1000. Both blocks skip one value, 0xd31f and 0xcf37.
        /// </summary>
        esriSRProjCS_World_Aitoff = 0xd31b,
        esriSRProjCS_World_CrasterParabolic = 0xd31e,
        esriSRProjCS_World_FlatPolarQuartic = 0xd31d,
        esriSRProjCS_World_HammerAitoff = 0xd31c,
        esriSRProjCS_World_Times = 0xd320,
        esriSRProjCS_World_VerticalPerspective = 0xd321,
        esriSRProjCS_World_WinkelTripelNGS = 0xd31a,
        esriSRProjCS_Sphere_Aitoff = 0xcf33,
        esriSRProjCS_Sphere_CrasterParabolic = 0xcf36,
        esriSRProjCS_Sphere_FlatPolarQuartic = 0xcf35,
        esriSRProjCS_Sphere_HammerAitoff = 0xcf34,
        esriSRProjCS_Sphere_Times = 0xcf38,
        esriSRProjCS_Sphere_VerticalPerspective = 0xcf39,
        esriSRProjCS_Sphere_WinkelTripelNGS = 0xcf32,
        /// <summary>
        /// The north and south values interleave: Gnomonic north and south are 0x18e92 and 0x18e94,
        /// and Orthographic north and south are 0x18e93 and 0x18e95.
        /// </summary>
        esriSRProjCS_WGS1984_NPoleGnomonic = 0x18e92,
        esriSRProjCS_WGS1984_SPoleGnomonic = 0x18e94,
        esriSRProjCS_WGS1984_NPoleOrthographic = 0x18e93,
        esriSRProjCS_WGS1984_SPoleOrthographic = 0x18e95,
        esriSRProjCS_TheWorldFromSpace = 0x18e96
    }
}
