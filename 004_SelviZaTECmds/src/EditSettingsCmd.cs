namespace SelviZa.TECmds
{
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SelviZa.TALMETRA.Interop;
	using SelviZa.TerrainEditorSettings.Interop;
	using SelviZa.TEDialogs;

	/// <summary>
	/// Shows the shared edit settings dialog beside the view, without the breakline settings for a
	/// gridded DTM. When it closes with OK, the undo limit goes to the loaded model and the edit
	/// panel shows the settings again.
	/// </summary>
	[Guid("D9E1A3B5-6F2C-4D48-B1E3-0A2F4C6D8E54")]
	public class EditSettingsCmd : TECmdBase, ILGGMCommand, IEditSettingsCmd, IEditSettingsCmd2
	{
		private IEditSettings settings = null;
		private ITerrainDataset dataset = null;
		private ITEEditCtrl2 editCtrl = null;

		public override void OnClick(string token)
		{
			TEEditSettingsDlg dlg = TEEditSettingsDlg.Instance();
			dlg.put_Settings(settings);
			ITerrainFormat format = dataset as ITerrainFormat;
			dlg.IsGridded = format != null && format.IsGridded;
			if (!dlg.Visible)
			{
				dlg.Owner = VPlex as Form;
				dlg.FormClosed += new FormClosedEventHandler(DialogClosed);
			}
			dlg.Show();
			dlg.Activate();
		}

		private void DialogClosed(object sender, FormClosedEventArgs e)
		{
			Form dlg = (Form)sender;
			dlg.FormClosed -= new FormClosedEventHandler(DialogClosed);
			if (dlg.DialogResult != DialogResult.OK)
				return;
			ITerrainEdit3 edit = Model as ITerrainEdit3;
			if (edit != null && settings != null)
				edit.EditedPointCountLimit = settings.undoLimitPref;
			if (editCtrl != null)
				editCtrl.TEEditSettings = settings;
		}

		public override string Caption { get { return "Edit Settings"; } }

		public override string Name { get { return "EditSettingsCmd"; } }

		public IEditSettings Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		public ITerrainDataset Dataset
		{
			get { return dataset; }
			set { dataset = value; }
		}

		public ITEEditCtrl2 TEEditCtrl
		{
			set { editCtrl = value; }
		}
	}
}
