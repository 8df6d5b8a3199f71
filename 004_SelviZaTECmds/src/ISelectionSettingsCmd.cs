/*
 * Declares selection settings and a view as read-write properties; no terrain model is part of it.
 */
using System.Runtime.InteropServices;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("9E56A365-FA44-4a09-9363-771301AEDCAE")]
	public interface ISelectionSettingsCmd
	{
		ISelectionSettings Settings { get; set; }
		IViewPlex VPlex { get; set; }
	}
}
