/*
 * Fixed-GUID, IUnknown-based interface of three DTM callbacks, each taking the sender. LoadDTM
 * also says whether a reference DTM is meant.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("7B9A78DE-D101-4EA4-8737-BC70FEA61853"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITEDisplayCtrlEvents
	{
		[DispId(1)]
		void LoadDTM(object sender, bool reference);
		
		[DispId(2)]
		void SaveDTM(object sender);
		
		[DispId(3)]
		void CloseDTM(object sender);
	}
}
