/*
 * Declares two read-write properties, a terrain model and a terrain dataset, under a fixed interop
 * GUID.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TECmds
{
	[Guid("CEBBC034-B07D-4aff-9DBD-89A812749AC6")]
	public interface ISaveCmd
	{
		ITerrainModel   Model       { get; set; }
		ITerrainDataset Dataset     { get; set; }
	}
}
