namespace SelviZa.TECmds
{
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SelviZa.TALMETRA.Interop;
	using SelviZa.TerrainEditorSettings.Interop;
	using SelviZa.TEDialogs;

	/// <summary>
	/// Opens the rendering settings dialog for the working DTM, or with the token "m_isRef" for
	/// the reference DTM. The dialog changes the settings and the layers of that DTM.
	/// </summary>
	[Guid("A7C3E915-2B6D-4E80-B4F1-8D9E0C1A2B32")]
	public class DisplayRenderingSettingsCmd : TECmdBase, ILGGMCommand, IDisplayRenderingSettingsCmd, IDisplayRenderingSettingsCmd2
	{
		private IRenderingSettings settings = null;

		public override void OnClick(string token)
		{
			bool forRef = token == "m_isRef";
			// The settings hold a working and a reference set; the dialog reads and writes the
			// chosen one, and the working set is chosen again afterwards.
			IRenderingSettings3 settings3 = (IRenderingSettings3)settings;
			settings3.IsRef = forRef;
			using (TERenderingSettingsDlg dlg = new TERenderingSettingsDlg())
			{
				dlg.forRef = forRef;
				dlg.put_Settings(settings);
				dlg.put_ViewPlex(VPlex);
				// The point budget belongs to the working DTM's model only.
				if (!forRef)
					dlg.TerrainModel = Model;
				dlg.SwitchPyramidOption();
				dlg.ShowDialog(VPlex as IWin32Window);
			}
			settings3.IsRef = false;
		}

		public override string Caption { get { return "Rendering Settings"; } }

		public override string Name { get { return "DisplayRenderingSettingsCmd"; } }

		public IRenderingSettings Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		public ITerrainModel TerrainModel
		{
			get { return Model; }
			set { Model = value; }
		}
	}
}
