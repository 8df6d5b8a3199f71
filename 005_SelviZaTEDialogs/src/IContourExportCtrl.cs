/*
 * Fixed-GUID interface with a read-only contour file name and a read-write export command.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;


namespace SelviZa.TEDialogs
{
	[Guid("2DA10746-CEBD-407d-BDB8-8607751404E0")]
	public interface IContourExportCtrl
	{
		string ContourFileName
		{
			get;
		}
	ILGGMCommand ExportContour
	{
		get;
		set;
	}
}
}
