namespace SelviZa.TECmds
{
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SelviZa.TALMETRA.Interop;
	using SelviZa.TerrainEditorSettings.Interop;
	using SelviZa.TEDialogs;

	/// <summary>
	/// Shows the shared selection settings dialog beside the view; its OK writes the settings and
	/// redraws the view.
	/// </summary>
	[Guid("C4D8F2A6-5E19-4B37-A0C2-9F1E3D5B7C43")]
	public class SelectionSettingsCmd : TECmdBase, ILGGMCommand, ISelectionSettingsCmd
	{
		private ISelectionSettings settings = null;

		public override void OnClick(string token)
		{
			TESelectionSettingsDlg dlg = TESelectionSettingsDlg.Instance();
			dlg.put_Settings(settings);
			dlg.put_ViewPlex(VPlex);
			if (!dlg.Visible)
				dlg.Owner = VPlex as Form;
			dlg.Show();
			dlg.Activate();
		}

		public override string Caption { get { return "Selection Settings"; } }

		public override string Name { get { return "SelectionSettingsCmd"; } }

		public ISelectionSettings Settings
		{
			get { return settings; }
			set { settings = value; }
		}
	}
}
