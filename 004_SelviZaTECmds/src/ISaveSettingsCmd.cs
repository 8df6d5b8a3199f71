/*
 * Declares rendering, selection and edit settings objects as three read-write properties,
 * identified across interop by its GUID.
 */
using System.Runtime.InteropServices;
using SelviZa.TerrainEditorSettings.Interop;

namespace SelviZa.TECmds
{
	[Guid("39205A4C-1CFA-46df-BC18-A01C22A49ED2")]
	public interface ISaveSettingsCmd
	{
		IRenderingSettings	RenderingSettings   { get; set; }
		ISelectionSettings	SelectionSettings   { get; set; }
		IEditSettings		EditSettings		{ get; set; }
	}
}
