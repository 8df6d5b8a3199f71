/*
 * Fixed-GUID interface holding only a terrain dataset, readable and writable.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("BCEE3144-38E6-41d7-8A29-AABC8500B1D0")]
	public interface ITEEditCtrl3
	{
		ITerrainDataset Dataset { get; set; }
	}

}
