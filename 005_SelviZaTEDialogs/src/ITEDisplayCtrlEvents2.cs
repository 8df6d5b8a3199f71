/*
 * Fixed-GUID, IUnknown-based interface with the same three callbacks and DispIds as
 * ITEDisplayCtrlEvents, plus CloseReferenceDTM at DispId 4, under its own interface ID.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("94166DA0-A82D-4c99-B47A-3108E9D2EA6C"), 
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITEDisplayCtrlEvents2
	{
		[DispId(1)]
		void LoadDTM(object sender, bool reference);
		
		[DispId(2)]
		void SaveDTM(object sender);
		
		[DispId(3)]
		void CloseDTM(object sender);

		[DispId(4)]
		void CloseReferenceDTM(object sender);
	}
}
