/*
 * Hosts the terrain editor's display panel, which loads a DTM from a project block file or by
 * browsing into an editable active slot, optionally loads a second DTM as a reference, and
 * switches which terrain layers the viewports draw. ProcessBlockfile fills the DTM lists.
 * LoadTerrainAsset binds the dataset and then the model through the ViewPlex project tools,
 * records the asset in currently_loaded_assets and raises LoadDTM; the two close handlers undo
 * those steps and raise CloseDTM or CloseReferenceDTM. DTMS holds one dtmElement per known DTM,
 * and its IsRef flag decides whether the entry belongs to the main combo box or to the reference
 * list that flushRefChoiceList rebuilds. The host assigns command objects through the toggle and
 * save properties; they are kept in each button's Tag and run from the click handlers. VPlex must
 * be set before any load, since the load, close and enablement code reads its active viewport and
 * casts it to ViewPlex.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NORTEZA.Progress;
using SelviZa.Forms;
using SelviZa.Forms.Controls;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TEDialogs
{
	[ComSourceInterfaces(typeof(ITEDisplayCtrlEvents), typeof(ITEDisplayCtrlEvents2))]
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("C049F908-55D9-4017-A93F-E9E2E0CBE3FD")]
	public partial class TEDisplayCtrl : UserControl, IDynamicPanel, ITEDisplayCtrl, ITEDisplayCtrl2, IPyramidToggle, ITEDisplayCtrl3, ITEDisplayCtrl4
	{
		/// <summary>
		/// Pairs a format label with its file extensions, each stored with its leading dot, and
		/// renders them as an OpenFileDialog filter entry; CompareTo lets a list of these be sorted
		/// by label, ignoring case.
		/// </summary>
		public class FormatDescription : IComparable
		{
			public FormatDescription(string descr, string[] exts)
			{
				Description = descr;
				Extensions = exts;
			}

			public FormatDescription(string descr, string ext)
			{
				Description = descr;
				Extensions = new string[] { ext };
			}

			/// <summary>
			/// Copy constructor used when one list is merged into another; Array.Clone gives the
			/// copy its own array, so changing one Extensions array later does not change the
			/// other.
			/// </summary>
			public FormatDescription(FormatDescription fd)
			{
				Description = fd.Description.Clone() as string;
				Extensions = fd.Extensions.Clone() as string[];
			}

			/// <summary>
			/// Joins the extensions as wildcard patterns separated by semicolons, e.g. { ".dt1",
			/// ".dt2" } gives "*.dt1;*.dt2"; a null or empty Extensions gives an empty string.
			/// </summary>
			public string FileDialogFilterExtensions
			{
				get
				{
					if ((Extensions == null) || (Extensions.Length == 0))
						return "";

					string str = string.Format("*{0}", Extensions[0]);

					for (int i = 1; i < Extensions.Length; i++)
						str += string.Format(";*{0}", Extensions[i]);

					return str;
				}
			}

			/// <summary>
			/// Builds one label|pattern pair for a dialog Filter, repeating the patterns inside the
			/// label, e.g. "DTED (*.dt1;*.dt2)|*.dt1;*.dt2".
			/// </summary>
			public string FileDialogFilter
			{
				get
				{
					string exts = FileDialogFilterExtensions;
					
					return string.Format("{0} ({1})|{1}", Description, exts);
				}
			}

			/// <summary>
			/// Puts the separator bar in front of every entry except the first of a run; clearing
			/// the caller's flag on the first call lets consecutive calls chain into one valid
			/// filter string.
			/// </summary>
			public string GetFilterString(ref bool first)
			{
				if (first)
				{
					first = false;
					return FileDialogFilter;
				}
				else
					return "|" + FileDialogFilter;
			}

			/// <summary>
			/// Matches against the stored extensions ignoring case; a bare extension such as "TIF"
			/// is first turned into ".TIF" so it matches ".tif", while Path.GetExtension output
			/// already carries the dot.
			/// </summary>
			public bool HasExtension(string ext0)
			{
				if (!ext0.StartsWith("."))
					ext0 = "." + ext0;

				foreach (string ext in Extensions)
				{
					if (string.Compare(ext, ext0, true) == 0)
						return true;
				}

				return false;
			}

			#region IComparable Members

			/// <summary>
			/// An object that is not a FormatDescription compares as equal (0) instead of throwing;
			/// otherwise the order is by Description ignoring case, which the Sort calls in
			/// InitFormatWhiteLists rely on.
			/// </summary>
			public int CompareTo(object obj)
			{
				FormatDescription fd = obj as FormatDescription;
				if (fd == null)
					return 0;

				return string.Compare(Description, fd.Description, true);
			}

			#endregion

			public string Description = "";
			public string[] Extensions = null;
		}	// class FormatDescription

		/// <summary>
		/// Untyped ArrayList of FormatDescription with helpers to add entries, test an extension
		/// against every entry and build a complete dialog filter string.
		/// </summary>
		public class FormatDescriptionList : ArrayList
		{
			public FormatDescriptionList()
			{

			}

			public void Add(string description, string extension)
			{
				base.Add(new FormatDescription(description, extension));
			}

			public void Add(string description, string[] extensions)
			{
				base.Add(new FormatDescription(description, extensions));
			}

			/// <summary>
			/// Merges another list by copying each entry, so the two lists hold separate
			/// FormatDescription objects; InitFormatWhiteLists uses this to make the read-only
			/// whitelist include every editable format.
			/// </summary>
			public void Add(FormatDescriptionList list)
			{
				foreach (FormatDescription fd in list)
				{
					base.Add(new FormatDescription(fd));
				}
			}

			/// <summary>
			/// True when any entry lists the extension; SupportedType calls this with the extension
			/// of an asset's DisplayString.
			/// </summary>
			public bool ContainsExtension(string extension)
			{
				foreach (FormatDescription fd in this)
				{
					if (fd.HasExtension(extension))
						return true;
				}

				return false;
			}

			public string GetFilterString()
			{
				return GetFilterString(false);
			}

			/// <summary>
			/// Concatenates every entry's filter pair, then optionally appends an "All supported
			/// types" entry whose pattern joins all entries' patterns, e.g. entries ".img" and
			/// ".tif" add "|All supported types|*.img;*.tif". With an empty list the result is ""
			/// without that option, or "|All supported types|" with it.
			/// </summary>
			public string GetFilterString(bool includeAllSupported)
			{
				string str = "";

				bool first = true;

				foreach (FormatDescription fd in this)
				{
					str += fd.GetFilterString(ref first);
				}

				if (includeAllSupported)
				{
					// The flag is reused to mark the first pattern of the combined list, so no
					// leading semicolon is added.
					first = true;

					string all = "";

					foreach (FormatDescription fd in this)
					{
						if (first)
						{
							all = fd.FileDialogFilterExtensions;
							first = false;
						}
						else
							all = all + ";" + fd.FileDialogFilterExtensions;
					}

					str += string.Format("|{0}|{1}", "All supported types", all);
				}

				return str;
			}
		}	// class FormatDescriptionList

		#region The Few other functions that may each need their own file

		#region New for TE 7.2
		/// <summary>
		/// Raised by LoadTerrainAsset after both binds succeed; the bool tells whether the
		/// reference slot was filled.
		/// </summary>
		public event LoadDTMEventHandler LoadDTM;
		/// <summary>
		/// Raised by SaveButton_Click after the save command has run and the undo history was
		/// cleared.
		/// </summary>
		public event SaveDTMEventHandler SaveDTM;
		/// <summary>
		/// Raised by CloseButton_Click after the layers are removed and the model and dataset
		/// cleared, before the loaded assets are unbound.
		/// </summary>
		public event CloseDTMEventHandler CloseDTM;
		/// <summary>
		/// Raised by refCloseButton_Click, only when a handler is attached, after the reference
		/// layers and datasets are released.
		/// </summary>
		public event CloseDTMEventHandler CloseReferenceDTM;

		#endregion // New for TE 7.2

		#region class dtmElement
		/// <summary>
		/// A DTMPath with a settable IsRef flag: true places the entry in the reference choice
		/// list, false in the main combo box, and the load and close paths flip it as the active
		/// DTM changes.
		/// </summary>
		public class dtmElement : DTMPath
		{
			public dtmElement(IAssetInfo assetInfo, bool refor, bool readOnly)
				: base(assetInfo, readOnly)
			{
				isRef = refor;
			}

			public bool IsRef
			{
				set
				{
					isRef = value;
				}

				get
				{
					return isRef;
				}
			}

			private bool isRef;
		};

		#endregion  // class dtmElement

		#region Event handler delegates
		public delegate void SaveDTMEventHandler(object sender);
		public delegate void RenderAssetInvoker(object asset);
		public delegate void LoadDTMEventHandler(object sender, bool reference);
		public delegate void CloseDTMEventHandler(object sender);
		#endregion // Event handler delegates
		#endregion // The Few other functions that may each need their own file

		#region The Gui Logic
		private SelviZa.Forms.Controls.HelpButton HelpButton;

		private string title;

		#region Constructor, destructor and Init
		/// <summary>
		/// The designer controls must exist before UpdateGUI runs; with no VPlex set yet it finds
		/// no viewport and disables both group boxes. The whitelists are filled last, and nothing
		/// before that point reads them.
		/// </summary>
		public TEDisplayCtrl()
		{
			InitializeComponent();

			title = TerrainEditorDialogsResources.TEDisplayCtrl_Title;

			currently_loaded_assets = new System.Collections.ArrayList();
			buttonHFAViewer.Visible = false;
			UpdateGUI();

			InitFormatWhiteLists();
		}

		/// <summary>
		/// Two whitelists drive SupportedType: extensions in m_WhitelistEdit can be loaded as the
		/// editable DTM, and m_WhitelistReadOnly, which holds its own entries plus copies of the
		/// edit ones, covers everything that may be loaded as a reference. Both are sorted by
		/// description for the file dialog filter.
		/// </summary>
		private void InitFormatWhiteLists()
		{
			// what can be edited and saved:
			m_WhitelistEdit.Add("IMAGINE image", ".img");
			m_WhitelistEdit.Add("LTF", ".ltf");
			m_WhitelistEdit.Add("NITF", ".ntf");
			m_WhitelistEdit.Add("Terramodel TIN", ".pro");
			m_WhitelistEdit.Add("TIFF DEM", ".tif");
			m_WhitelistEdit.Sort();

			// both read-only and edit:
			m_WhitelistReadOnly.Add("3D ASCII", new string[] { ".xyz", ".dat" });
			m_WhitelistReadOnly.Add("3D Shape", ".shp");
			m_WhitelistReadOnly.Add("DTED", new string[] { ".dt1", ".dt2" });
			m_WhitelistReadOnly.Add("Lidar LAS", ".las");
			m_WhitelistReadOnly.Add("SRTM", ".hgt");
			// Must come after the edit list is filled, or the read-only list would not contain the
			// editable formats.
			m_WhitelistReadOnly.Add(m_WhitelistEdit);
			m_WhitelistReadOnly.Sort();
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows.Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TEDisplayCtrl));
            this.FilesGroupBox = new System.Windows.Forms.GroupBox();
            this.ContoursToggleBtn = new System.Windows.Forms.CheckBox();
            this.DisplayImages = new System.Windows.Forms.ImageList(this.components);
            this.ImageToggleBtn = new System.Windows.Forms.CheckBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.BackupButton = new System.Windows.Forms.Button();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonReload = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.MeshToggleBtn = new System.Windows.Forms.CheckBox();
            this.BreaklinesToggleBtn = new System.Windows.Forms.CheckBox();
            this.buttonHFAViewer = new System.Windows.Forms.Button();
            this.LoadButton = new System.Windows.Forms.Button();
            this.SettingsToggleBtn = new System.Windows.Forms.Button();
            this.PointsToggleBtn = new System.Windows.Forms.CheckBox();
            this.FileNameComboBox = new System.Windows.Forms.ComboBox();
            this.FilenameLabel = new System.Windows.Forms.Label();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.HelpButton = new SelviZa.Forms.Controls.HelpButton();
            this.refButton = new System.Windows.Forms.Button();
            this.refCloseButton = new System.Windows.Forms.Button();
            this.buttonBrowseRef = new System.Windows.Forms.Button();
            this.TETasksMainPanel = new System.Windows.Forms.Panel();
            this.HelpBtnPanel = new System.Windows.Forms.Panel();
            this.refFilesGroupBox = new System.Windows.Forms.GroupBox();
            this.refSettingButton = new System.Windows.Forms.Button();
            this.refContourCheckBox = new System.Windows.Forms.CheckBox();
            this.refBreaklineCheckBox = new System.Windows.Forms.CheckBox();
            this.refMeshCheckBox = new System.Windows.Forms.CheckBox();
            this.refChoiceList = new System.Windows.Forms.ComboBox();
            this.refPointCheckBox = new System.Windows.Forms.CheckBox();
            this.refFilenameLabel = new System.Windows.Forms.Label();
            this.FilesGroupBox.SuspendLayout();
            this.TETasksMainPanel.SuspendLayout();
            this.HelpBtnPanel.SuspendLayout();
            this.refFilesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilesGroupBox
            // 
            this.FilesGroupBox.Controls.Add(this.ContoursToggleBtn);
            this.FilesGroupBox.Controls.Add(this.ImageToggleBtn);
            this.FilesGroupBox.Controls.Add(this.SaveButton);
            this.FilesGroupBox.Controls.Add(this.BackupButton);
            this.FilesGroupBox.Controls.Add(this.buttonBrowse);
            this.FilesGroupBox.Controls.Add(this.buttonReload);
            this.FilesGroupBox.Controls.Add(this.CloseButton);
            this.FilesGroupBox.Controls.Add(this.MeshToggleBtn);
            this.FilesGroupBox.Controls.Add(this.BreaklinesToggleBtn);
            this.FilesGroupBox.Controls.Add(this.buttonHFAViewer);
            this.FilesGroupBox.Controls.Add(this.LoadButton);
            this.FilesGroupBox.Controls.Add(this.SettingsToggleBtn);
            this.FilesGroupBox.Controls.Add(this.PointsToggleBtn);
            this.FilesGroupBox.Controls.Add(this.FileNameComboBox);
            this.FilesGroupBox.Controls.Add(this.FilenameLabel);
            resources.ApplyResources(this.FilesGroupBox, "FilesGroupBox");
            this.FilesGroupBox.Name = "FilesGroupBox";
            this.FilesGroupBox.TabStop = false;
            // 
            // ContoursToggleBtn
            // 
            resources.ApplyResources(this.ContoursToggleBtn, "ContoursToggleBtn");
            this.ContoursToggleBtn.ImageList = this.DisplayImages;
            this.ContoursToggleBtn.Name = "ContoursToggleBtn";
            this.ToolTip.SetToolTip(this.ContoursToggleBtn, resources.GetString("ContoursToggleBtn.ToolTip"));
            this.ContoursToggleBtn.Click += new System.EventHandler(this.ContoursToggleBtn_Click);
            // 
            // DisplayImages
            // 
            this.DisplayImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DisplayImages.ImageStream")));
            this.DisplayImages.TransparentColor = System.Drawing.Color.Fuchsia;
            this.DisplayImages.Images.SetKeyName(0, "DisplayPoints.bmp");
            this.DisplayImages.Images.SetKeyName(1, "DisplayMesh.bmp");
            this.DisplayImages.Images.SetKeyName(2, "DisplayLines.bmp");
            this.DisplayImages.Images.SetKeyName(3, "");
            this.DisplayImages.Images.SetKeyName(4, "StereoPair.ico");
            // 
            // ImageToggleBtn
            // 
            resources.ApplyResources(this.ImageToggleBtn, "ImageToggleBtn");
            this.ImageToggleBtn.Checked = true;
            this.ImageToggleBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ImageToggleBtn.ImageList = this.DisplayImages;
            this.ImageToggleBtn.Name = "ImageToggleBtn";
            this.ImageToggleBtn.Click += new System.EventHandler(this.ImageToggleBtn_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.Name = "SaveButton";
            this.ToolTip.SetToolTip(this.SaveButton, resources.GetString("SaveButton.ToolTip"));
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // BackupButton
            // 
            resources.ApplyResources(this.BackupButton, "BackupButton");
            this.BackupButton.Name = "BackupButton";
            this.ToolTip.SetToolTip(this.BackupButton, resources.GetString("BackupButton.ToolTip"));
            this.BackupButton.Click += new System.EventHandler(this.BackupButton_Click);
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Name = "buttonBrowse";
            this.ToolTip.SetToolTip(this.buttonBrowse, resources.GetString("buttonBrowse.ToolTip"));
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonReload
            // 
            resources.ApplyResources(this.buttonReload, "buttonReload");
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Click += new System.EventHandler(this.ReloadButton_Click);
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.ToolTip.SetToolTip(this.CloseButton, resources.GetString("CloseButton.ToolTip"));
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // MeshToggleBtn
            // 
            resources.ApplyResources(this.MeshToggleBtn, "MeshToggleBtn");
            this.MeshToggleBtn.ImageList = this.DisplayImages;
            this.MeshToggleBtn.Name = "MeshToggleBtn";
            this.ToolTip.SetToolTip(this.MeshToggleBtn, resources.GetString("MeshToggleBtn.ToolTip"));
            this.MeshToggleBtn.Click += new System.EventHandler(this.MeshToggleBtn_Click);
            // 
            // BreaklinesToggleBtn
            // 
            resources.ApplyResources(this.BreaklinesToggleBtn, "BreaklinesToggleBtn");
            this.BreaklinesToggleBtn.ImageList = this.DisplayImages;
            this.BreaklinesToggleBtn.Name = "BreaklinesToggleBtn";
            this.ToolTip.SetToolTip(this.BreaklinesToggleBtn, resources.GetString("BreaklinesToggleBtn.ToolTip"));
            this.BreaklinesToggleBtn.Click += new System.EventHandler(this.BreaklineToggleBtn_Click);
            // 
            // buttonHFAViewer
            // 
            resources.ApplyResources(this.buttonHFAViewer, "buttonHFAViewer");
            this.buttonHFAViewer.Name = "buttonHFAViewer";
            this.buttonHFAViewer.Click += new System.EventHandler(this.buttonHFAViewer_Click);
            // 
            // LoadButton
            // 
            resources.ApplyResources(this.LoadButton, "LoadButton");
            this.LoadButton.Name = "LoadButton";
            this.ToolTip.SetToolTip(this.LoadButton, resources.GetString("LoadButton.ToolTip"));
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // SettingsToggleBtn
            // 
            resources.ApplyResources(this.SettingsToggleBtn, "SettingsToggleBtn");
            this.SettingsToggleBtn.Name = "SettingsToggleBtn";
            this.SettingsToggleBtn.Click += new System.EventHandler(this.SettingsToggleBtn_Click);
            // 
            // PointsToggleBtn
            // 
            resources.ApplyResources(this.PointsToggleBtn, "PointsToggleBtn");
            this.PointsToggleBtn.ImageList = this.DisplayImages;
            this.PointsToggleBtn.Name = "PointsToggleBtn";
            this.ToolTip.SetToolTip(this.PointsToggleBtn, resources.GetString("PointsToggleBtn.ToolTip"));
            this.PointsToggleBtn.Click += new System.EventHandler(this.PointsToggleBtn_Click);
            // 
            // FileNameComboBox
            // 
            resources.ApplyResources(this.FileNameComboBox, "FileNameComboBox");
            this.FileNameComboBox.DisplayMember = "ShortName";
            this.FileNameComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.FileNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FileNameComboBox.DropDownWidth = 208;
            this.FileNameComboBox.Name = "FileNameComboBox";
            this.FileNameComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DtmComboBox_DrawItem);
            this.FileNameComboBox.SelectedIndexChanged += new System.EventHandler(this.FileNameComboBox_SelectedIndexChanged);
            // 
            // FilenameLabel
            // 
            resources.ApplyResources(this.FilenameLabel, "FilenameLabel");
            this.FilenameLabel.Name = "FilenameLabel";
            // 
            // HelpButton
            // 
            resources.ApplyResources(this.HelpButton, "HelpButton");
            this.HelpButton.HelpFile = "displaypanel.html";
            this.HelpButton.HelpFolder = "terraineditor";
            this.HelpButton.Name = "HelpButton";
            this.ToolTip.SetToolTip(this.HelpButton, resources.GetString("HelpButton.ToolTip"));
            // 
            // refButton
            // 
            resources.ApplyResources(this.refButton, "refButton");
            this.refButton.Name = "refButton";
            this.ToolTip.SetToolTip(this.refButton, resources.GetString("refButton.ToolTip"));
            this.refButton.Click += new System.EventHandler(this.refButton_Click);
            // 
            // refCloseButton
            // 
            resources.ApplyResources(this.refCloseButton, "refCloseButton");
            this.refCloseButton.Name = "refCloseButton";
            this.ToolTip.SetToolTip(this.refCloseButton, resources.GetString("refCloseButton.ToolTip"));
            this.refCloseButton.Click += new System.EventHandler(this.refCloseButton_Click);
            // 
            // buttonBrowseRef
            // 
            resources.ApplyResources(this.buttonBrowseRef, "buttonBrowseRef");
            this.buttonBrowseRef.Name = "buttonBrowseRef";
            this.ToolTip.SetToolTip(this.buttonBrowseRef, resources.GetString("buttonBrowseRef.ToolTip"));
            this.buttonBrowseRef.Click += new System.EventHandler(this.buttonBrowseRef_Click);
            // 
            // TETasksMainPanel
            // 
            resources.ApplyResources(this.TETasksMainPanel, "TETasksMainPanel");
            this.TETasksMainPanel.Controls.Add(this.HelpBtnPanel);
            this.TETasksMainPanel.Controls.Add(this.refFilesGroupBox);
            this.TETasksMainPanel.Controls.Add(this.FilesGroupBox);
            this.TETasksMainPanel.Name = "TETasksMainPanel";
            // 
            // HelpBtnPanel
            // 
            this.HelpBtnPanel.Controls.Add(this.HelpButton);
            resources.ApplyResources(this.HelpBtnPanel, "HelpBtnPanel");
            this.HelpBtnPanel.Name = "HelpBtnPanel";
            // 
            // refFilesGroupBox
            // 
            this.refFilesGroupBox.Controls.Add(this.refSettingButton);
            this.refFilesGroupBox.Controls.Add(this.refContourCheckBox);
            this.refFilesGroupBox.Controls.Add(this.refButton);
            this.refFilesGroupBox.Controls.Add(this.buttonBrowseRef);
            this.refFilesGroupBox.Controls.Add(this.refBreaklineCheckBox);
            this.refFilesGroupBox.Controls.Add(this.refMeshCheckBox);
            this.refFilesGroupBox.Controls.Add(this.refChoiceList);
            this.refFilesGroupBox.Controls.Add(this.refPointCheckBox);
            this.refFilesGroupBox.Controls.Add(this.refFilenameLabel);
            this.refFilesGroupBox.Controls.Add(this.refCloseButton);
            resources.ApplyResources(this.refFilesGroupBox, "refFilesGroupBox");
            this.refFilesGroupBox.Name = "refFilesGroupBox";
            this.refFilesGroupBox.TabStop = false;
            // 
            // refSettingButton
            // 
            resources.ApplyResources(this.refSettingButton, "refSettingButton");
            this.refSettingButton.Name = "refSettingButton";
            this.refSettingButton.Click += new System.EventHandler(this.refSettingButton_Click);
            // 
            // refContourCheckBox
            // 
            resources.ApplyResources(this.refContourCheckBox, "refContourCheckBox");
            this.refContourCheckBox.ImageList = this.DisplayImages;
            this.refContourCheckBox.Name = "refContourCheckBox";
            this.refContourCheckBox.Click += new System.EventHandler(this.refContourCheckBox_Click);
            // 
            // refBreaklineCheckBox
            // 
            resources.ApplyResources(this.refBreaklineCheckBox, "refBreaklineCheckBox");
            this.refBreaklineCheckBox.ImageList = this.DisplayImages;
            this.refBreaklineCheckBox.Name = "refBreaklineCheckBox";
            this.refBreaklineCheckBox.Click += new System.EventHandler(this.refBreaklineCheckBox_Click);
            // 
            // refMeshCheckBox
            // 
            resources.ApplyResources(this.refMeshCheckBox, "refMeshCheckBox");
            this.refMeshCheckBox.ImageList = this.DisplayImages;
            this.refMeshCheckBox.Name = "refMeshCheckBox";
            this.refMeshCheckBox.Click += new System.EventHandler(this.refMeshCheckBox_Click);
            // 
            // refChoiceList
            // 
            resources.ApplyResources(this.refChoiceList, "refChoiceList");
            this.refChoiceList.DisplayMember = "ShortName";
            this.refChoiceList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.refChoiceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.refChoiceList.DropDownWidth = 208;
            this.refChoiceList.Name = "refChoiceList";
            this.refChoiceList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DtmComboBox_DrawItem);
            this.refChoiceList.SelectedIndexChanged += new System.EventHandler(this.refChoiceList_SelectedIndexChanged);
            // 
            // refPointCheckBox
            // 
            resources.ApplyResources(this.refPointCheckBox, "refPointCheckBox");
            this.refPointCheckBox.ImageList = this.DisplayImages;
            this.refPointCheckBox.Name = "refPointCheckBox";
            this.refPointCheckBox.Click += new System.EventHandler(this.refPointCheckBox_Click);
            // 
            // refFilenameLabel
            // 
            resources.ApplyResources(this.refFilenameLabel, "refFilenameLabel");
            this.refFilenameLabel.Name = "refFilenameLabel";
            // 
            // TEDisplayCtrl
            // 
            this.Controls.Add(this.TETasksMainPanel);
            this.Name = "TEDisplayCtrl";
            resources.ApplyResources(this, "$this");
            this.FilesGroupBox.ResumeLayout(false);
            this.TETasksMainPanel.ResumeLayout(false);
            this.HelpBtnPanel.ResumeLayout(false);
            this.refFilesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        #endregion
		#endregion

		#region Override the properties of the control that is being hosted

		/// <summary>
		/// Sets the ViewPlex caption from the number of loaded assets: none gives the panel and
		/// application names, one adds its file name in front, and two add both file names in load
		/// order, separated by a colon. With three or more assets the caption is left unchanged.
		/// </summary>
		private void UpdateViewPlexTitle()
		{
			if (null != this.VPlex)
			{
				if (0 == currently_loaded_assets.Count)
					VPlex.Text = string.Format("{0} - {1}", TerrainEditorDialogsResources.TEDisplayCtrl_UpdateViewPlexTitle, TerrainEditorDialogsResources.TerrainEditorDialogs_AppName);
				else if (1 == currently_loaded_assets.Count)
				{
					IAssetInfo info = currently_loaded_assets[0] as IAssetInfo;
					VPlex.Text = String.Format("{0} - {1} - {2}", System.IO.Path.GetFileName(info.DisplayString), TerrainEditorDialogsResources.TEDisplayCtrl_UpdateViewPlexTitle, TerrainEditorDialogsResources.TerrainEditorDialogs_AppName);
				}
				else if (2 == currently_loaded_assets.Count)
				{
					IAssetInfo info0 = currently_loaded_assets[0] as IAssetInfo;
					IAssetInfo info1 = currently_loaded_assets[1] as IAssetInfo;
					VPlex.Text = string.Format("{0} : {1} - {2} - {3}", System.IO.Path.GetFileName(info0.DisplayString), System.IO.Path.GetFileName(info1.DisplayString), TerrainEditorDialogsResources.TEDisplayCtrl_UpdateViewPlexTitle, TerrainEditorDialogsResources.TerrainEditorDialogs_AppName);
				}
			}
		}

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

        public ILGGMCommandManager CommandManager
		{
			set
			{
                cmdMgr = value;
			}
			get
			{
				return cmdMgr;
			}
		}

        /// <summary>
        /// The command is kept in the button's Tag and its tooltip is copied onto the button; the
        /// getter reads Tag back, so an unassigned command reads as null and the click handler
        /// returns early. The setter reads value.Tooltip, so it expects a non-null command.
        /// </summary>
        public ILGGMCommand SaveCmd
		{
			set
			{
				ToolTip.SetToolTip(SaveButton, value.Tooltip);
				SaveButton.Tag = value;
			}
			get
			{
                return SaveButton.Tag as ILGGMCommand;
			}
		}

        public ILGGMCommand DTMBackupCmd
		{
			set
			{
				ToolTip.SetToolTip(BackupButton, value.Tooltip);
				BackupButton.Tag = value;
			}
			get
			{
                return BackupButton.Tag as ILGGMCommand;
			}
		}

        /// <summary>
        /// Besides storing the command in Tag, this hands the command the checkbox, the highlight
        /// color and image index 0 of DisplayImages through ITECmdUIUpdates, so the command can
        /// update the button's look itself. The value is expected to implement that interface,
        /// since the cast result is dereferenced directly.
        /// </summary>
        public ILGGMCommand TogglePoints
		{
			set
			{
				ToolTip.SetToolTip(PointsToggleBtn, value.Tooltip);
				PointsToggleBtn.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 0;
				cmdUI.InactiveImgIndex = 0;
				// The color is copied when this setter runs, so a later HighlightColor assignment
				// does not reach commands that were already assigned.
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = PointsToggleBtn;
			}
			get
			{
                return PointsToggleBtn.Tag as ILGGMCommand;
			}
		}

		/// <summary>
		/// Same wiring as TogglePoints, with image index 1 (DisplayMesh.bmp).
		/// </summary>
		public ILGGMCommand ToggleMesh
		{
			set
			{
				ToolTip.SetToolTip(MeshToggleBtn, value.Tooltip);
				MeshToggleBtn.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 1;
				cmdUI.InactiveImgIndex = 1;
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = MeshToggleBtn;
			}

			get
			{
				return MeshToggleBtn.Tag as ILGGMCommand;
			}
		}


		/// <summary>
		/// Same wiring as TogglePoints, with image index 2 (DisplayLines.bmp).
		/// </summary>
		public ILGGMCommand ToggleBreaklines
		{
			set
			{
				ToolTip.SetToolTip(BreaklinesToggleBtn, value.Tooltip);
				BreaklinesToggleBtn.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 2;
				cmdUI.InactiveImgIndex = 2;
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = BreaklinesToggleBtn;
			}

			get
			{
				return BreaklinesToggleBtn.Tag as ILGGMCommand;
			}
		}

		/// <summary>
		/// Same wiring as TogglePoints, with image index 3.
		/// </summary>
		public ILGGMCommand ToggleContours
		{
			set
			{
				ToolTip.SetToolTip(ContoursToggleBtn, value.Tooltip);
				ContoursToggleBtn.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 3;
				cmdUI.InactiveImgIndex = 3;
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = ContoursToggleBtn;
			}

			get
			{
				return ContoursToggleBtn.Tag as ILGGMCommand;
			}
		}

		/// <summary>
		/// Same wiring as TogglePoints, with image index 4 (StereoPair.ico).
		/// </summary>
		public ILGGMCommand ToggleImages
		{
			set
			{
				ToolTip.SetToolTip(ImageToggleBtn, value.Tooltip);
				ImageToggleBtn.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 4;
				cmdUI.InactiveImgIndex = 4;
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = ImageToggleBtn;
			}

			get
			{
				return ImageToggleBtn.Tag as ILGGMCommand;
			}
		}

		//Reference
		public ILGGMCommand ToggleRefPoints
		{
			set
			{
				ToolTip.SetToolTip(refPointCheckBox, value.Tooltip);
				refPointCheckBox.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 0;
				cmdUI.InactiveImgIndex = 0;
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = refPointCheckBox;
			}
			get
			{
				return refPointCheckBox.Tag as ILGGMCommand;
			}
		}
		/// <summary>
		/// Reference counterpart of ToggleMesh, which wires the reference mesh checkbox with the
		/// same image index 1.
		/// </summary>
		public ILGGMCommand ToggleRefMesh
		{
			set
			{
				ToolTip.SetToolTip(refMeshCheckBox, value.Tooltip);
				refMeshCheckBox.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 1;
				cmdUI.InactiveImgIndex = 1;
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = refMeshCheckBox;
			}
			get
			{
				return refMeshCheckBox.Tag as ILGGMCommand;
			}
		}
		/// <summary>
		/// Reference counterpart of ToggleBreaklines, with image index 2.
		/// </summary>
		public ILGGMCommand ToggleRefBreaklines
		{
			set
			{
				ToolTip.SetToolTip(refBreaklineCheckBox, value.Tooltip);
				refBreaklineCheckBox.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 2;
				cmdUI.InactiveImgIndex = 2;
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = refBreaklineCheckBox;
			}
			get
			{
				return refBreaklineCheckBox.Tag as ILGGMCommand;
			}
		}
		/// <summary>
		/// Reference counterpart of ToggleContours, with image index 3.
		/// </summary>
		public ILGGMCommand ToggleRefContours
		{
			set
			{
				ToolTip.SetToolTip(refContourCheckBox, value.Tooltip);
				refContourCheckBox.Tag = value;

				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				cmdUI.ActiveImgIndex = 3;
				cmdUI.InactiveImgIndex = 3;
				cmdUI.HighlightColor = active_btn_color;
				cmdUI.UIElement = refContourCheckBox;
			}
			get
			{
				return refContourCheckBox.Tag as ILGGMCommand;
			}
		}

		/// <summary>
		/// No ITECmdUIUpdates wiring is done here, unlike the toggles; the same command serves both
		/// settings buttons and is called with a different argument from each.
		/// </summary>
		public ILGGMCommand DisplayRenderingSettings
		{
			set
			{
				ToolTip.SetToolTip(SettingsToggleBtn, value.Tooltip);
				SettingsToggleBtn.Tag = value;
			}
			
			get
			{
				return SettingsToggleBtn.Tag as ILGGMCommand;
			}
		}

		public ISelectionSettings SelectionSettings
		{
			set
			{
				selectionSettings = value;
			}
			get
			{
				return selectionSettings;
			}
		}

		public IEditSettings EditSettings
		{
			set
			{
				editSettings = value;
			}
			get
			{
				return editSettings;
			}
		}

		/// <summary>
		/// Backs active_btn_color, which the toggle setters copy into their commands.
		/// </summary>
		public System.Drawing.Color HighlightColor
		{
			set
			{
				active_btn_color = value;
			}

			get
			{
				return active_btn_color;
			}
		}

		/// <summary>
		/// The click handlers and LoadTerrainAsset cast this to IRenderingSettings3 and write the
		/// per-layer visibility flags into it, so it must implement that interface and be set
		/// before any toggle is clicked or any DTM is loaded.
		/// </summary>
		public IRenderingSettings RenderingSettings
		{
			set
			{
				renderingSettings = value;
			}

			get
			{
				return renderingSettings;
			}
		}
		#endregion

		#region GUI Event handlers
		/// <summary>
		/// Runs the save command by name through the ViewPlex command manager under "Terrain
		/// Editor", then clears the model's undo history so the saved state becomes its starting
		/// point, and finally raises SaveDTM. If any step throws, its stack trace is shown and
		/// SaveDTM is not raised.
		/// </summary>
		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			if (ActiveModel == null || SaveCmd == null)
				return;

			try
			{
				using (TempWaitCursor cursor = new TempWaitCursor())
				{
					VPlex.CommandManager.DoCommand("Terrain Editor", SaveCmd.Name);
					IEditUndo undo = ActiveModel as IEditUndo;
					if (undo != null)
						undo.ClearUndoMgr();
					SaveDTM(this);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.StackTrace);
			}
		}

        /// <summary>
        /// Under a wait cursor, passes the DisplayString of the asset selected in the main combo
        /// box to the backup command's OnClick; any failure shows its stack trace.
        /// </summary>
        private void BackupButton_Click(object sender, System.EventArgs e)
		{
			if (ActiveModel == null || SaveCmd == null)
				return;

			try
			{
				using (TempWaitCursor cursor = new TempWaitCursor())
				{
					DTMPath dtmPath = FileNameComboBox.SelectedItem as DTMPath;
					IAssetInfo assetInfo = dtmPath.Asset;

					DTMBackupCmd.OnClick(assetInfo.DisplayString);
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.StackTrace);
			}
		}

		#region CurrentlyLoadAssets members and functions
		/// <summary>
		/// Every asset bound by LoadTerrainAsset, in load order; the title, the close handler and
		/// destroyRefDataSet read it to unbind datasets and models.
		/// </summary>
		private System.Collections.ArrayList currently_loaded_assets;
		private bool LoadTerrainAsset(IAssetInfo asset)
		{
			return LoadTerrainAsset(asset, false);
		}

		/// <summary>
		/// Loads one DTM into the active slot (refer false) or the reference slot (refer true). It
		/// checks the extension against the whitelists, binds the dataset, which also sets
		/// ActiveDataset and the anchor point, and then binds the model into ActiveModel or
		/// ReferenceModel. Only after both binds succeed is the asset recorded, LoadDTM raised, the
		/// title and buttons refreshed and the saved layer visibilities replayed. A failed bind
		/// shows a message, restores the ViewPlex cursor and, for a reference load, turns the
		/// reference display off and re-enables its Load button; every failure returns false.
		/// </summary>
		private bool LoadTerrainAsset(IAssetInfo asset, bool refer)
		{
			// The ViewPlex cursor is saved and replaced by a wait cursor; the bind failure paths
			// and the success path put it back.
			Cursor theCursor = ((ViewPlex)VPlex).Cursor;

			((ViewPlex)VPlex).Cursor = Cursors.WaitCursor;

			bool readOnlyDTM;
			bool supported;

			try
			{
				// are we supposed to be able to load it?
				supported = SupportedType(asset, out readOnlyDTM);
				if (!supported)
				{
					MessageBox.Show(string.Format(TerrainEditorDialogsResources.TEDtmNotSupported, System.IO.Path.GetExtension(asset.GUIString)));
					return false;
				}

				// Read-only formats are accepted only as a reference. For example, a ".las" file
				// is supported but read-only, so it is rejected here unless refer is true.
				if (!refer && readOnlyDTM)
				{
					MessageBox.Show(string.Format(TerrainEditorDialogsResources.TEDtmReadOnly, System.IO.Path.GetExtension(asset.GUIString)));
					return false;
				}

				string name = asset.DisplayString;

				System.IO.Path.GetExtension(name);

				// This also runs for reference loads, so ActiveDataset, its extent and the
				// ViewPlex anchor point then follow the reference DTM.
				BindToTerrainDataset(asset);
			}
			catch (System.Exception caughtException)
			{
				string message = caughtException.Message;

				// A null exception message falls back to a generic resource text for the dialog.
				if (message == null)
					message = TerrainEditorDialogsResources.TEDisplayCtrl_LoadTerrainDataset;

				MessageBox.Show(message,
					TerrainEditorDialogsResources.TerrainEditorDialogs_AppName,
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				((ViewPlex)VPlex).Cursor = theCursor;

				if (refer)
				{
					updateRefDisplayGroupBox(false);
					refButton.Enabled = true;
				}

				return false;
			}

			// The model bind is a separate step so that its failure gets its own message;
			// BindToTerrainModel binds nothing when ActiveDataset is null.
			try
			{
				BindToTerrainModel(asset, refer);
			}
			catch
			{
				MessageBox.Show(TerrainEditorDialogsResources.TEDisplayCtrl_LoadTerrainModel,
					TerrainEditorDialogsResources.TerrainEditorDialogs_AppName,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				((ViewPlex)VPlex).Cursor = theCursor;

				if (refer)
				{
					updateRefDisplayGroupBox(false);
					refButton.Enabled = true;
				}

				return false;
			}

			SaveButton.Enabled = true;
			CloseButton.Enabled = true;

			// The asset is recorded only after a successful bind, so the close paths unbind only
			// assets that were actually bound.
			currently_loaded_assets.Add(asset);
			LoadDTM(this, refer);

			((ViewPlex)VPlex).Cursor = theCursor;

			UpdateViewPlexTitle();

			UpdateGUI();

			#region load new checkbox from Terrain Editor setttings
			// For each layer the settings mark as shown, the matching click handler is called
			// directly with null EventArgs, which runs that layer's toggle command as a user click
			// would; each handler then writes its own IsRef and checkbox state back into the
			// settings.
			IRenderingSettings3 settings = RenderingSettings as IRenderingSettings3;
			settings.IsRef = refer;

			if (!refer)
			{
				if (settings.ShowMeshLayer)
					MeshToggleBtn_Click(this, null);

				if (settings.ShowPointsLayer)
					PointsToggleBtn_Click(this, null);

				if (settings.ShowBreaklinesLayer)
					BreaklineToggleBtn_Click(this, null);

				if (settings.ShowContoursLayer)
					ContoursToggleBtn_Click(this, null);
			}
			else
			{
				if (settings.ShowMeshLayer)
				{
					refMeshCheckBox_Click(this, null);
				}


				if (settings.ShowPointsLayer)
				{
					refPointCheckBox_Click(this, null);
				}

				if (settings.ShowBreaklinesLayer)
				{
					refBreaklineCheckBox_Click(this, null);
				}
				if (settings.ShowContoursLayer)
				{
					refContourCheckBox_Click(this, null);
				}
			}

			#endregion

			return true;
		}
		#endregion

		private void LoadButton_Click(object sender, EventArgs e)
		{
			using (new TempWaitCursor())
			{
				LoadTerrain();
			}
		}

		/// <summary>
		/// Loads the main combo box selection as the active DTM, provided it is not flagged as
		/// reference and the active viewport shows an image. After a successful load the IsRef
		/// flags of all DTMs are inverted, so the other entries become reference candidates, and
		/// the reference list is rebuilt. The undo limit preference is then applied to any active
		/// model that supports ITerrainEdit3.
		/// </summary>
		private void LoadTerrain()
		{
			DTMPath path = FileNameComboBox.SelectedItem as DTMPath;

			if (path != null && path.ShortName.Length > 0)
			{
				if ((path as dtmElement).IsRef == false)
				{
					//temporality disable load button.
					LoadButton.Enabled = false;

					IViewPort port = VPlex.GetActiveViewPort();
					// With no image in the active viewport nothing is loaded: Load stays off and
					// the reference Load button is turned off as well.
					if (null == port
						|| !port.IsImagePairLoaded && !port.IsLeftImageLoaded
						&& !port.IsRightImageLoaded)
					{
						refButton.Enabled = false;
						return;
					}

					if (LoadTerrainAsset(path.Asset, false))
					{
						(path as dtmElement).IsRef = true;

						// Example: with A selected and A, B and C all false, A is first set to
						// true, then the inversion leaves A false and B and C true.
						foreach (dtmElement dtm in DTMS)
						{
							if (dtm.IsRef == true)
								dtm.IsRef = false;
							else
								dtm.IsRef = true;
						}
						flushRefChoiceList();
					}

					UpdateGUI();
				}


				// This runs even when nothing was loaded above, so the limit is applied to
				// whichever model is active.
				ITerrainEdit3 edit = ActiveModel as ITerrainEdit3;
				if (edit != null)
				{
					edit.EditedPointCountLimit = EditSettings.undoLimitPref;
				}
			}
		}

		/// <summary>
		/// Teardown follows a fixed order: confirm discarding unsaved edits, release any reference
		/// DTM, remove all terrain layers, uncheck every toggle, clear the model and dataset, turn
		/// the image layer back on, raise CloseDTM, then unbind every recorded asset and refresh.
		/// The garbage collector is run and finalizers awaited both before and after the unbinding,
		/// so objects that held the dropped references are collected on either side of it.
		/// </summary>
		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// check if edit is dirty.
			IEdit dirty_check = ActiveModel as IEdit;
			if (dirty_check != null)
			{
				if (dirty_check.IsDirty == true)
				{
					ConfirmCloseDlg ccd = new ConfirmCloseDlg(VPlex, SaveCmd, "");
					if (DialogResult.Cancel == ccd.ShowDialog()) // returns false, user cancels.
						return; // dont close.
				}
			}

			// The reference is closed first, through the same handler as a reference Close click,
			// so its layers and assets are released before the main teardown.
			if (ReferenceModel != null)
			{
				this.refCloseButton_Click(this, System.EventArgs.Empty);
			}

			using (new TempWaitCursor())
			{
				// Removes every terrain layer, reference ones included, from all viewports.
				DestroyTerrainLayers();

				((ITECmdUIUpdates)ToggleMesh).SetChecked(false);
				((ITECmdUIUpdates)TogglePoints).SetChecked(false);
				((ITECmdUIUpdates)ToggleBreaklines).SetChecked(false);
				((ITECmdUIUpdates)ToggleContours).SetChecked(false);
				((ITECmdUIUpdates)ToggleRefMesh).SetChecked(false);
				((ITECmdUIUpdates)ToggleRefPoints).SetChecked(false);
				((ITECmdUIUpdates)ToggleRefBreaklines).SetChecked(false);
				((ITECmdUIUpdates)ToggleRefContours).SetChecked(false);

				ActiveModel = null;
				ActiveDataset = null;

				// Make sure that image layer is back on after our close...
				if (!ImageToggleBtn.Checked
					&& ToggleImages != null)
					ToggleImages.OnClick("m_noRef");

				CloseDTM(this);

				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();

				// For each recorded asset the model is unbound before the dataset, the reverse of
				// the load order.
				for (int i = 0; i < currently_loaded_assets.Count; ++i)
				{
					UnbindFromTerrainModel((IAssetInfo)currently_loaded_assets[i]);
					UnbindFromTerrainDataset((IAssetInfo)currently_loaded_assets[i]);
					currently_loaded_assets[i] = null;
				}

				currently_loaded_assets.Clear();

				UpdateViewPlexTitle();

				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();

				// Update the GUI
				UpdateGUI();

				// Every DTM goes back to IsRef false, so the reference list rebuilt next ends up
				// empty.
				if (DTMS != null)
				{
					foreach (dtmElement dtm in DTMS)
					{
						dtm.IsRef = false;
					}
				}

				flushRefChoiceList();
			} // using cursor block
		}

		private void SettingsToggleBtn_Click(object sender, System.EventArgs e)
		{
			if (DisplayRenderingSettings == null)
				return;
			DisplayRenderingSettings.OnClick("m_noRef");
		}

		/// <summary>
		/// Runs the points command for the active DTM, then stores the checkbox state as the saved
		/// points visibility with IsRef cleared; LoadTerrainAsset reads these flags on the next
		/// load. The mesh, breakline, contour and image handlers below follow the same pattern.
		/// </summary>
		private void PointsToggleBtn_Click(object sender, System.EventArgs e)
		{
			if (TogglePoints == null)
				return;

			TogglePoints.OnClick("m_noRef");

			(RenderingSettings as IRenderingSettings3).IsRef = false;
			(RenderingSettings as IRenderingSettings3).ShowPointsLayer = PointsToggleBtn.Checked;
		}

		private void MeshToggleBtn_Click(object sender, System.EventArgs e)
		{
			if (ToggleMesh == null)
				return;

			ToggleMesh.OnClick("m_noRef");
			(RenderingSettings as IRenderingSettings3).IsRef = false;
			(RenderingSettings as IRenderingSettings3).ShowMeshLayer = MeshToggleBtn.Checked;
		}

		private void BreaklineToggleBtn_Click(object sender, System.EventArgs e)
		{
			if (ToggleBreaklines == null)
				return;

			ToggleBreaklines.OnClick("m_noRef");
			(RenderingSettings as IRenderingSettings3).IsRef = false;
			(RenderingSettings as IRenderingSettings3).ShowBreaklinesLayer = BreaklinesToggleBtn.Checked;
		}

		private void ContoursToggleBtn_Click(object sender, System.EventArgs e)
		{
			if (ToggleContours == null)
				return;

			ToggleContours.OnClick("m_noRef");
			(RenderingSettings as IRenderingSettings3).IsRef = false;
			(RenderingSettings as IRenderingSettings3).ShowContoursLayer = ContoursToggleBtn.Checked;
		}

		private void ImageToggleBtn_Click(object sender, System.EventArgs e)
		{
			if (ToggleImages == null)
				return;

			ToggleImages.OnClick("m_noRef");
			(RenderingSettings as IRenderingSettings3).IsRef = false;
			(RenderingSettings as IRenderingSettings3).ShowImageLayer = ImageToggleBtn.Checked;
		}

		#region GUI Logic
		private void UpdateModelGroupBox(bool enable)
		{
			UpdateFilesGroupBox(enable);
			UpdateDisplayGroupBox(enable);
		}

		/// <summary>
		/// With enable true, the buttons follow whether a model is active: Browse, the file name
		/// controls and Load only when none is, and Save, Close and Backup only when one is. With
		/// enable false, all of them are disabled.
		/// </summary>
		private void UpdateFilesGroupBox(bool enable)
		{
			if (enable == true)
			{
				buttonBrowse.Enabled = (ActiveModel == null);
				FilenameLabel.Enabled = (ActiveModel == null);
				FileNameComboBox.Enabled = (ActiveModel == null);
				LoadButton.Enabled = (ActiveModel == null);
				SaveButton.Enabled = !(ActiveModel == null);
				CloseButton.Enabled = !(ActiveModel == null);
				BackupButton.Enabled = !(ActiveModel == null);
			}
			else
			{
				buttonBrowse.Enabled = enable;
				FilenameLabel.Enabled = enable;
				FileNameComboBox.Enabled = enable;
				LoadButton.Enabled = enable;
				SaveButton.Enabled = enable;
				CloseButton.Enabled = enable;
				BackupButton.Enabled = enable;
			}
		}

		//called by UpdateGUI()
		private void UpdateDisplayGroupBox(bool enable)
		{
			// The layer toggles are usable only while an active model exists; the settings button
			// stays enabled in every case, and the image indices are set again on every call.
			if (enable == true)
			{
				PointsToggleBtn.Enabled = !(ActiveModel == null);
				MeshToggleBtn.Enabled = !(ActiveModel == null);
				BreaklinesToggleBtn.Enabled = !(ActiveModel == null);
				ContoursToggleBtn.Enabled = !(ActiveModel == null);
				ImageToggleBtn.Enabled = !(ActiveModel == null);
			}
			else
			{
				PointsToggleBtn.Enabled = enable;
				MeshToggleBtn.Enabled = enable;
				BreaklinesToggleBtn.Enabled = enable;
				ContoursToggleBtn.Enabled = enable;
				ImageToggleBtn.Enabled = enable;
			}

			this.SettingsToggleBtn.Enabled = true;

			this.PointsToggleBtn.ImageIndex = 0;
			this.MeshToggleBtn.ImageIndex = 1;
			this.BreaklinesToggleBtn.ImageIndex = 2;
			this.ContoursToggleBtn.ImageIndex = 3;
			this.ImageToggleBtn.ImageIndex = 4;

			// Disabling the display group disables the whole reference group as well.
			if (enable == false)
				updateRefGroupBox(false);
		}

		private void updateRefGroupBox(bool enabled)
		{
			updateRefFilesGroupBox(enabled);
			updateRefDisplayGroupBox(enabled);
		}


		private void updateRefFilesGroupBox(bool enabled)
		{
			// The group box itself always stays enabled and its controls are switched one by one.
			// Choosing and loading a reference needs an active model and no reference yet, while
			// Close needs both models.
			refFilesGroupBox.Enabled = true;
			if (enabled == true)
			{
				buttonBrowseRef.Enabled = (ActiveModel != null && ReferenceModel == null);
				refFilenameLabel.Enabled = (ActiveModel != null && ReferenceModel == null);
				refChoiceList.Enabled = (ActiveModel != null && ReferenceModel == null);
				refButton.Enabled = (ActiveModel != null && ReferenceModel == null);
				refChoiceList.Enabled = (ActiveModel != null && ReferenceModel == null);
				refCloseButton.Enabled = (ActiveModel != null && ReferenceModel != null);
			}
			else
			{
				buttonBrowseRef.Enabled = enabled;
				refFilenameLabel.Enabled = enabled;
				refChoiceList.Enabled = enabled;
				refButton.Enabled = enabled;
				refChoiceList.Enabled = enabled;
				refCloseButton.Enabled = enabled;
			}
		}

		private void updateRefDisplayGroupBox(bool enabled)
		{
			// The reference settings button is always enabled; the reference layer toggles need
			// both an active and a reference model.
			refSettingButton.Enabled = true;
			if (enabled == true)
			{
				refBreaklineCheckBox.Enabled = (ActiveModel != null && ReferenceModel != null);
				refContourCheckBox.Enabled = (ActiveModel != null && ReferenceModel != null);
				refMeshCheckBox.Enabled = (ActiveModel != null && ReferenceModel != null);
				refPointCheckBox.Enabled = (ActiveModel != null && ReferenceModel != null);
			}
			else
			{
				refBreaklineCheckBox.Enabled = enabled;
				refContourCheckBox.Enabled = enabled;
				refMeshCheckBox.Enabled = enabled;
				refPointCheckBox.Enabled = enabled;
			}
		}

		/// <summary>
		/// Central enablement refresh: everything is disabled unless VPlex is set and the active
		/// viewport shows an image pair or either single image. It is called after loads, closes
		/// and active viewport changes.
		/// </summary>
		private void UpdateGUI()
		{
			IViewPort port = VPlex == null ? null : VPlex.GetActiveViewPort();

			if (null == port
				|| !port.IsImagePairLoaded && !port.IsLeftImageLoaded
				&& !port.IsRightImageLoaded)
			{
				UpdateModelGroupBox(false);
				updateRefGroupBox(false);
				return;
			}

			UpdateModelGroupBox(true);
			updateRefGroupBox(true);
		}

		#endregion

		/// <summary>
		/// Classifies an asset by the extension of its DisplayString. A match in the edit whitelist
		/// returns true with readOnly false, a match only in the read-only whitelist returns true
		/// with readOnly true, and anything else returns false. For example "x.dt2" is supported
		/// and read-only, "x.tif" is editable, and "x.txt" is unsupported.
		/// </summary>
		private bool SupportedType(IAssetInfo info, out bool readOnly)
		{
			string name = info.DisplayString;

			string ext = System.IO.Path.GetExtension(name);

            readOnly = true;
            if (m_WhitelistEdit.ContainsExtension(ext))
            {
                readOnly = false;
                return true;
            }

            if (m_WhitelistReadOnly.ContainsExtension(ext))
                return true;

			return false;
		}

        private FormatDescriptionList m_WhitelistReadOnly = new FormatDescriptionList();
        private FormatDescriptionList m_WhitelistEdit = new FormatDescriptionList();

        private void RefreshViewplex() 
		{
			((ViewPlex)VPlex).Refresh();
		}
        #endregion

        #region Save State of checkboxes.

        private TEGuiPreferences m_guiPrefs;

        /// <summary>
        /// Created and initialized on first use, so SaveSettings and the load in
        /// ProcessBlockfileDTMList share one preferences object.
        /// </summary>
        private TEGuiPreferences GUIPrefs
        {
            get
            {
                if (m_guiPrefs == null)
                {
                    m_guiPrefs = new TEGuiPreferences();
                    m_guiPrefs.Initialize();
                }
                return m_guiPrefs;
            }
        }

        /// <summary>
        /// Writes the panel state to the path the preferences object chooses for the project;
        /// ProcessBlockfileDTMList loads from that same path.
        /// </summary>
        public void SaveSettings()
        {
            GUIPrefs.Save(GUIPrefs.FindDefaultPathForProject(), this);
        }

        #endregion Save State of checkboxes.

        #region ProcessBlockfileDTMList

        /// <summary>
        /// Public entry point for opening a project: the DTM lists are filled and the preferred DTM
        /// is loaded, then every data member gets a dynamic cache and the project becomes the
        /// ViewPlex current project. Exceptions from the list step, including a cancelled file
        /// dialog, reach the caller.
        /// </summary>
        public bool ProcessBlockfile(string blockfile, string preferredDtm)
        {
            IProject proj = ProcessBlockfileDTMList(blockfile, preferredDtm);
            if (proj == null)
                return false;

            SetCaching(proj);

            VPlex.CurrentProject = proj as IProject2;

            return true;
        }

		/// <summary>
		/// The path last reported by the ViewPlex BlockfileChanged event; ReloadButton_Click
		/// reopens it.
		/// </summary>
		string m_Blockfile = "";

        /// <summary>
        /// Clears the combo box and DTMS, then walks the project's members of one category and
        /// keeps those that are IDTMRef with a whitelisted extension, each as a dtmElement with
        /// IsRef false; read-only ones go into DTMS but not into the main combo box. A DTM whose
        /// file name matches preferredDtm, ignoring case, is loaded and an image pair is searched
        /// for it; otherwise the entry at lastIndex is selected. The GUI is then refreshed and any
        /// saved panel preferences are loaded.
        /// </summary>
        private IProject ProcessBlockfileDTMList(string blockfile, string preferredDtm)
		{
			int dtmcounter = -1;

			// Clearing the flag also disables Reload until the ViewPlex reports another block file
			// change.
			BlockfileChanged = false;

			IAssetInfo preferred = null;

			FileNameComboBox.Items.Clear();
			DTMS.Clear();

			
            IProject proj = null;

			try
			{
                IProjectFactory projFactory = new ProjectFactoryClass();

				// An empty path opens a file dialog; cancelling throws BadBlockFileException,
				// which the catch below passes on to the caller.
				if (blockfile == "")
				{
					OpenFileDialog dlg = new OpenFileDialog();
					dlg.Filter = TerrainEditorDialogsResources.TEDisplayCtrl_LPSFilter + "(*.blk)|*.blk|All files (*.*)|*.*";
					dlg.FilterIndex = 0;
					dlg.CheckFileExists = true;
					dlg.Title = TerrainEditorDialogsResources.TEDisplayCtrl_OpenBlockFileDialog;

					//Get the filename from the dialog box.
					if (DialogResult.OK == dlg.ShowDialog())
					{
						blockfile = dlg.FileName;
					}
					else
						throw new BadBlockFileException();
				}

				RefreshViewplex();

				using (TempWaitCursor cursor = new TempWaitCursor())
				{
					//Load the project and 'cast' it to an IProject..
                    proj = projFactory.OpenByName(blockfile);

					//If the load fails bail out...
					if (proj == null)
						throw new BadBlockFileException();

					//Get the DTM enumerator out of the project.
					IEnumMoniker pEnum =
						proj.get_MembersByCategory(
							new Guid("C40FBEEF-0F82-4335-9DDA-BE312BC24A4D"));

					//Prepare for the iteration.
					pEnum.Reset();
					IMoniker pMk = null;
					uint nFetched = 0;

					int lastIndex = -1;

					// RemoteNext fetches one moniker at a time, and an nFetched of 0 ends the
					// loop.
					pEnum.RemoteNext(1, out pMk, out nFetched);
					//Iterate through the DTM files...
					while (nFetched != 0)
					{
						//We are only intrested in DTMs...
                        if (pMk is IDTMRef)
						{
							IAssetInfo info = pMk as IAssetInfo;
							if (info == null)
								throw new BadAssetInfoException();

							bool readonly_dtm;
							if (SupportedType(info, out readonly_dtm))
							{
								dtmElement current = new dtmElement(info, false, readonly_dtm);

								DTMS.Add(current);
								AddDTMToComboBox(current);

								// Remembers the combo box index of the first DTM whose file
								// exists, as the fallback selection; it stays -1 when no listed
								// file exists, which leaves the combo box with no selection.
								if (-1 == lastIndex && current.Exists == true)
									lastIndex = FileNameComboBox.Items.Count - 1;

								if (null == preferred && !readonly_dtm) // counts the editable DTMs, up to and including the preferred one
									++dtmcounter;

								//Is this the one we want to preload??
								if (System.IO.Path.GetFileName(info.DisplayString).ToLower() == preferredDtm.ToLower())
									preferred = info; // Set it to the prefered element in the Combobox...
							}
						}

						pEnum.RemoteNext(1, out pMk, out nFetched);
					}

					RefreshViewplex();

					if (null != preferred)
					{
						LoadTerrainAsset(preferred); // (preferred, false)
						// As after Load, the project's other DTMs become the reference candidates.
						foreach (dtmElement dtm in DTMS)
							dtm.IsRef = !Object.ReferenceEquals(dtm.Asset, preferred);
						flushRefChoiceList();
						FindAndLoadBestImgPair(proj);
						// dtmcounter ends as the zero-based position of the preferred DTM among
						// the editable DTMs, the ones the combo box lists.
						FileNameComboBox.SelectedIndex = dtmcounter;
					}
					else
					{
						if (FileNameComboBox.Items.Count > 0)
						{
							FileNameComboBox.SelectedIndex = lastIndex;
							IViewPort port = VPlex.GetActiveViewPort();
							if (null != port)
							{
								if (port.IsImagePairLoaded
									|| port.IsLeftImageLoaded
									|| port.IsRightImageLoaded)
								{
									LoadButton.Enabled = true;
								}
								else
									LoadButton.Enabled = false;
							}
							else
								LoadButton.Enabled = false;
						}
						else
							LoadButton.Enabled = false;

						// Browse follows Load: both need an image in the active viewport and at
						// least one listed DTM.
						buttonBrowse.Enabled = LoadButton.Enabled;
					} // else-clause if (preferred != null)
				} // using cursor block
			}
			catch (System.Exception)
			{
				throw;
			}

			// The buttons follow what is loaded now: with the preferred DTM loaded, Load is off
			// (choosing it in the list turned it on) and the reference DTM can be chosen.
			UpdateGUI();
			// While Load is still enabled, the selection handler is run again so the tooltips and
			// buttonHFAViewer match the selected entry.
			if (LoadButton.Enabled)
			{
				FileNameComboBox_SelectedIndexChanged(FileNameComboBox, System.EventArgs.Empty);
			}

			try
			{
				// Preferences are optional, and any failure to load them is ignored.
				GUIPrefs.Load(GUIPrefs.FindDefaultPathForProject(), this);
			}
			catch (System.Exception)
			{
			}

			return proj;
		} // ProcessBlockfileDTMList(...)

		/// <summary>
		/// Sets the cache policy of every data member of the project to a large dynamic cache.
		/// </summary>
        /// <param name="proj"></param>
        private void SetCaching(IProject proj)
        {
			ProjectToolsClass pt = new ProjectToolsClass();
            Guid catID = new System.Guid("CAE63C46-9C6C-4e81-B39C-F2063F5226F4");
			IEnumMoniker enumMon = proj.get_MembersByCategory(catID);
			IMoniker moniker = null;
			uint sz = 0;
			enumMon.RemoteNext(1, out moniker, out sz);
			while (sz != 0)
			{
				try
				{
					Guid cacheControllerID = new Guid("217624EC-D54E-403b-A29B-0DD9318E04F2");
					object pobj = null;
					// Each member is bound to its cache controller and given the standard dynamic
					// policy with a size of 4; a member that fails to bind or yields no controller
					// throws into the empty catch and is skipped.
					pt.BindMoniker(moniker, null, ref cacheControllerID, out pobj);
					ICacheController cache = pobj as ICacheController;

					cache.CachePolicy.CacheAmount = CacheAmountType.StandardDynamic;
					cache.CachePolicy.CacheSize = 4;
				}
				catch { }
			
				enumMon.RemoteNext(1, out moniker, out sz);
			}
        }
        #endregion ProcessBlockfileDTMList

        #region Binding and Unbinding to the Assets (DTM || TM) and Project.

		internal void UnbindFromTerrainDataset(IAssetInfo info)
		{
			if (info is IDTMRef)
				(info as IDTMRef).UnbindDataset();
		}

		/// <summary>
		/// Binds the asset to ITerrainDataset through the ViewPlex project tools, stores it as
		/// ActiveDataset and records its extent. The extent center becomes the ViewPlex conversion
		/// anchor and later the point that ImagePairCoversDTMCenter tests; for example, x
		/// 1000..3000 and y 500..900 give (2000, 700). A null result throws
		/// BadBindToDatasetException carrying the DisplayString.
		/// </summary>
		internal void BindToTerrainDataset(IAssetInfo info)
		{
			Guid riid = typeof(ITerrainDataset).GUID;

			object obj = null;
			ProjectTools.BindToAsset(info, ref riid, out obj);

			ActiveDataset = (ITerrainDataset)obj;

			if (null == ActiveDataset)
			{
				throw new BadBindToDatasetException(info.DisplayString);
			}

			if (ActiveDataset != null)
			{
				ITerrainProps edit = ActiveDataset as ITerrainProps;
				edit.Extent.QueryLimits(
					out dataset_extent_xmin, out dataset_extent_xmax,
					out dataset_extent_ymin, out dataset_extent_ymax);

				double center_x = (dataset_extent_xmin + dataset_extent_xmax) / 2.0;
				double center_y = (dataset_extent_ymin + dataset_extent_ymax) / 2.0;

				((ViewPlex)VPlex).SetConversionAnchorPoint(center_x, center_y);
			}
		}

		internal void UnbindFromTerrainModel(IAssetInfo info)
		{
			if (info is IDTMRef)
				(info as IDTMRef).UnbindModel();
		}

		/// <summary>
		/// Binds the asset to ITerrainModel and stores it in ActiveModel or ReferenceModel
		/// according to the flag; if the model can be reprojected and the current project is
		/// geospatial, the project's coordinate system becomes its output system. A null model
		/// throws BadBindToModelException after the slot has already been set to null.
		/// </summary>
		internal void BindToTerrainModel(IAssetInfo info, bool reference)
		{
			if (ActiveDataset == null)
			{
				return;
			}

			Guid riid = typeof(ITerrainModel).GUID;

			object obj = null;
			ProjectTools.BindToAsset(info, ref riid, out obj);

			ITerrainModel model;
			if (!reference)
			{
				ActiveModel = obj as ITerrainModel;
				model = ActiveModel;
			}
			else
			{
				ReferenceModel = obj as ITerrainModel;
				model = ReferenceModel;
			}

			IReprojectableTIN repro = model as IReprojectableTIN;
			if (repro != null)
			{
				IProject2 loadedProj = VPlex.CurrentProject;
				IGeospatialProject proj = loadedProj as IGeospatialProject;
				if (proj != null)
				{
					repro.OutputCoordSystem = proj.CoordSys;
				}
			}

			if (null == model)
			{
				throw new BadBindToModelException();
			}
		}
        #endregion Binding and Unbinding to the Dataset (DTM)

		#region IViewPlexNeededHere

		/// <summary>
		/// Each assignment adds this control's handlers to the assigned ViewPlex; no handlers are
		/// removed from a previous one.
		/// </summary>
		public IViewPlex VPlex
		{
			get
			{
				return vplx;
			}

			set
			{
				vplx = value;
				ListenToViewPlex();
			}
		}

		internal void ListenToViewPlex()
		{
			ViewPlex viewplex = this.VPlex as ViewPlex;

			if (viewplex == null)
				return;

			viewplex.ImageLoaded += new ViewPlex.ImageLoadedHandler(ImageLoadedEventHandler);
			viewplex.BlockfileChanged += new ViewPlex.BlockfileChangedEventHandler(OnBlockfileChanged);
			viewplex.ActiveViewPortChanged += new ViewPlex.ViewPortActionHandler(OnActiveViewPortChanged);
			viewplex.ViewPortManagerDestroyed += new EventHandler(OnViewPortManagerDestroyed);
		}

		/// <summary>
		/// Makes sure a viewport has a terrain layer of the requested type for the active model
		/// (isRef false) or the reference model. The enum value picks the layer interface and
		/// LayerUtils looks for an existing layer; only if none is found is a layer created from
		/// the matching model and the rendering settings, flagged, enabled, added and drawn.
		/// </summary>
		internal void NewViewportLayerCheck(IViewPort vp, tdoLayerType tdoType, bool isRef)
		{
			System.Type layerType = null;

			if (tdoType == tdoLayerType.tltPoints)
				layerType = typeof(ITerrainPointsLayer);
			else if (tdoType == tdoLayerType.tltTriangles)
				layerType = typeof(ITerrainTrianglesLayer);
			else if (tdoType == tdoLayerType.tltBreaklines)
				layerType = typeof(ITerrainBreaklinesLayer);
			else if (tdoType == tdoLayerType.tltContours)
				layerType = typeof(ITerrainContoursLayer);

			IDvoLayer alayer = LayerUtils.FindLayer(vp, layerType, isRef);

			if (alayer == null)
			{
				if (!isRef)
					alayer = LayerUtils.CreateLayer(ActiveModel, tdoType, RenderingSettings, isRef);
				else
					alayer = LayerUtils.CreateLayer(ReferenceModel, tdoType, RenderingSettings, isRef);

				if (alayer != null)
				{
					(alayer as ITerrainLayer).IsRef = isRef;

					alayer.Enabled = true;
					vp.AddLayer(alayer, null);
					vp.UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// Null until VPlex is set; both bind methods go through it, so they need VPlex first.
		/// </summary>
		internal IProjectTools ProjectTools
		{
			get
			{
				if (VPlex != null)
					return VPlex.ProjectTools;
				else
					return null;
			}
		}
		#endregion

		#region Startup

		/// <summary>
		/// Runs on the control's thread through Invoke from the image pair search and renders the
		/// chosen image pair in the active viewport.
		/// </summary>
		private void DoRenderAsset(object asset)
		{
			using (new TempWaitCursor())
			{
				VPlex.GetActiveViewPort().RenderAsset(asset as IAssetInfo);
			}
		}

		/// <summary>
		/// Worker thread body: counts the project's image pair members to size the progress bar,
		/// then binds each one to IImagePair and keeps the one whose stereo overlap contains the
		/// DTM center with the smallest distance to the overlap centroid. The first pair is the
		/// default when none covers the center. An abort from the progress window stops the search
		/// without rendering.
		/// </summary>
		private void DoFindBestImgPair()
		{
			int nImgPair = 0;
			uint nFetched = 0;

			double mind = double.MaxValue;

			IMoniker pMk = null;
			IMoniker mkMinDtm = null;

			ProjectToolsClass pt = new ProjectToolsClass();
			object obj = null;
			Guid iid_imagePair = typeof(IImagePair).GUID;

			IProgressCallback cb = progress_window;
			try
			{
				IEnumMoniker pEnum =
					VPlex.CurrentProject.get_MembersByCategory(
						new Guid("65190C93-02F8-41f6-BC7C-2D29E996576D"));

				pEnum.Reset();
				pEnum.RemoteNext(1, out pMk, out nFetched);

				// The first pass only counts, so Begin can be given nImgPair + 1 steps: one per
				// pair plus one for rendering.
				while (pMk != null)
				{
					++nImgPair;
					nFetched = 0;
					pEnum.RemoteNext(1, out pMk, out nFetched);
				}

				if (cb != null)
				{
					cb.Begin(0, nImgPair + 1);
					cb.StepTo(0);
				}

				pEnum.Reset();
				pEnum.RemoteNext(1, out pMk, out nFetched);

				// best is first by default.
				mkMinDtm = pMk;

				while (pMk != null)
				{
					if (cb != null && cb.IsAborting)
						return;

					pt.BindToAsset(pMk as IAssetInfo, ref iid_imagePair, out obj);

					if (cb != null)
					{
						if (cb.IsAborting)
							return;

						IAssetInfo assetInfo = pMk as IAssetInfo;
						string displaystr = TerrainEditorDialogsResources.TEDisplayCtrl_FindBestImgPair + assetInfo.GUIString;
						cb.SetText(displaystr);
						cb.Increment(1);
					}

					IImagePair pair = obj as IImagePair;

					bool covers = false;
					double distance = 0;

					if (pair != null)
						ImagePairCoversDTMCenter(pair, ref covers, ref distance);

					// Example: if only the second and third pairs cover the center, at distances
					// 120 and 45, mind goes from MaxValue to 120 to 45 and the third pair is
					// rendered; if no pair covers the center, the first one stays.
					if (covers)
					{
						if (mind > distance)
						{
							mind = distance;
							mkMinDtm = pMk;
						}
					}

					nFetched = 0;
					pEnum.RemoteNext(1, out pMk, out nFetched);
				}
				if (mkMinDtm != null)
				{
					IAssetInfo best = mkMinDtm as IAssetInfo;
					cb.SetText(TerrainEditorDialogsResources.TEDisplayCtrl_FindBestImgPair_Render + best.GUIString);

					RenderAssetInvoker invoker = new RenderAssetInvoker(DoRenderAsset);
					// Invoke runs the render on the control's thread and blocks this worker until
					// the render returns.
					Invoke(invoker, new object[] { mkMinDtm });

					cb.Increment(1);
				}

				if (cb != null)
					cb.End();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				cb.End();
			}
		}

		/// <summary>
		/// Searches, on a worker thread, the image pair whose overlap covers the DTM center and renders it.
		/// </summary>
		/// <param name="project"></param>
		internal void FindAndLoadBestImgPair(IProject project)
		{
			progress_window = new ProgressWindow();
			progress_window.Text = TerrainEditorDialogsResources.TerrainEditorDialogs_AppName;

			System.Threading.Thread thread = new System.Threading.Thread(
				new System.Threading.ThreadStart(DoFindBestImgPair));
			// Gives the worker a single-threaded apartment for its COM calls.
			thread.SetApartmentState(System.Threading.ApartmentState.STA);

			thread.Start();

			// ShowDialog keeps the UI thread pumping messages while the worker runs, which the
			// worker's Invoke needs in order to be processed.
			progress_window.ShowDialog();
		} // FindAndLoadBestImgPair(...)

		/// <summary>
		/// Converts both images' map footprints to polygons, intersects them, and tests whether the
		/// dataset extent center lies inside the overlap; distance runs from that center to the
		/// overlap centroid, e.g. center (2000, 700) and centroid (2030, 740) give 50. With no
		/// dataset bound, or when the intersection throws or yields nothing, covers stays false and
		/// distance is not set.
		/// </summary>
		internal void ImagePairCoversDTMCenter(IImagePair pair, ref bool covers, ref double distance)
		{
			covers = false;
			if (ActiveDataset == null)
				return;
			IOrientedImage left = null;
			IOrientedImage right = null;
			left = pair.LeftImage;
			right = pair.RightImage;

			IOrientedRasterSpace leftSpace = null;
			IOrientedRasterSpace rightSpace = null;
			leftSpace = left.OrientedRasterSpace;
			rightSpace = right.OrientedRasterSpace;

			IPolygon leftPoly = null;
			IPolygon rightPoly = null;
			leftPoly = leftSpace.MapFootprint;
			rightPoly = rightSpace.MapFootprint;

			IPolygon2D prisatroLPoly;
			IPolygon2D prisatroRPoly;
			EsriPolygonToGDOPolygon(leftPoly, out prisatroLPoly);
			EsriPolygonToGDOPolygon(rightPoly, out prisatroRPoly);

			Polygon2D prisatroLimitPoly = null;
			try
			{
				prisatroLPoly.PolyIntersection((Polygon2D)prisatroRPoly, out prisatroLimitPoly);
			}
			catch
			{
                return;
			}
            	
            if (prisatroLimitPoly == null)
            return;

			double x = dataset_extent_xmin + dataset_extent_xmax;
			double y = dataset_extent_ymin + dataset_extent_ymax;
            x /= 2.0;
            y /= 2.0;

			double[] p = { x, y };

			bool isIn = false;
			prisatroLimitPoly.ContainPoint(p, out isIn);

			covers = isIn;

			double[] center = new double[2];
			prisatroLimitPoly.GetCentroid(center);
			double dx = p[0] - center[0];
			double dy = p[1] - center[1];
			distance = System.Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>
		/// Copies the polygon's vertices, read one at a time through IPointCollection, into a new
		/// Polygon2D in the same order; with fewer than three points the output stays null.
		/// </summary>
		internal void EsriPolygonToGDOPolygon(IPolygon esriPoly, out IPolygon2D prisatroPoly)
		{

			prisatroPoly = null;

			IPointCollection pc = esriPoly as IPointCollection;

			if (pc.PointCount < 3)
				return;

			prisatroPoly = new Polygon2DClass();
			prisatroPoly.ReserveSpaceFor(pc.PointCount);

			WKSPoint point = new WKSPoint();
			for (int i = 0; i < pc.PointCount; ++i)
			{
				pc.QueryWKSPoints(i, 1, out point);
				prisatroPoly.AppendXY(point.X, point.Y);
			}
		}

		#endregion

		#region DTM ComboBox stuff

		/// <summary>
		/// The main DTM combo box
		/// </summary>
		public void AddDTMToComboBox(dtmElement dtme)
		{
			if (!dtme.IsRef)
				AddDTMToComboBox((dtme as DTMPath));
		}
		/// <summary>
		/// The main DTM combo box
		/// </summary>
		public void AddDTMToComboBox(DTMPath path)
		{
			// Read-only DTMs never enter the main list, since the editable slot accepts only
			// formats from the edit whitelist.
			if (path.ReadOnly)
				return;

			int dw = FileNameComboBox.DropDownWidth;

			// The drop-down is widened to 8.3 pixels per character plus 9 and is never narrowed,
			// e.g. a 30-character name gives (int)249 + 9 = 258.
			if (path.ShortName.Length *8.3>dw)
			{
				FileNameComboBox.DropDownWidth = (int) (path.ShortName.Length *8.3)+9;
			}

			FileNameComboBox.Items.Add(path);
		}

		/// <summary>
		/// Rebuilds the reference list from DTMS, keeping only IsRef entries in DTMS order and
		/// widening the drop-down as the main list does. The previous selection object is selected
		/// again if there was one; otherwise the first entry is selected when the list is not
		/// empty.
		/// </summary>
		public void flushRefChoiceList()
		{
			DTMPath old = refChoiceList.SelectedItem as DTMPath;
			this.refChoiceList.Items.Clear();

			foreach(dtmElement dtme in DTMS)
			{
				if (dtme.IsRef == true)
				{
					DTMPath dtm = dtme as DTMPath;

					int dw = refChoiceList.DropDownWidth;
					if (dtm.ShortName.Length *8.3>dw)
					{
						this.refChoiceList.DropDownWidth = (int) (dtm.ShortName.Length *8.3)+9;
					}
					this.refChoiceList.Items.Add(dtm);
				}
			}

			if (old != null && old.ShortName.Length > 0)
			{
				refChoiceList.SelectedItem = old;
			}
			else if ( refChoiceList.Items != null && refChoiceList.Items.Count > 0)
			{
				refChoiceList.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// For Reference DTMs
		/// </summary>
		private void DestroyRefTerrainLayers() {

			// Walks every viewport of every viewport manager, removes the terrain layers whose
			// IsRef is set, redraws each viewport, and then runs a garbage collection.
			if (VPlex==null)
				return;

			System.Collections.IEnumerator vpmgr_it = VPlex.GetViewPortManagersEnum();
			if (vpmgr_it==null)
				return;

			while (vpmgr_it.MoveNext())
			{
				IViewPortManager mgr = vpmgr_it.Current as IViewPortManager;
				if(mgr!=null)
				{
					// Recurse the vports, then the layers:
					System.Collections.IEnumerator vports = mgr.GetViewPortEnum();
					if (vports == null)
						continue;

					while (vports.MoveNext())
					{
						IViewPort vpt = vports.Current as IViewPort;
						if (vpt!=null)
						{
							// Recurse the viewports, and the layer from the views:
							IDvoEnumLayers enumLayers = vpt.EnumerateLayers();
							enumLayers.Reset();
							IDvoLayer layer = enumLayers.CurrentLayer;

							// Layers are collected first and removed after the walk, so removing
							// them does not change the enumeration in progress.
							System.Collections.ArrayList layers_to_be_removed = new ArrayList();
							while(layer!=null)
							{
								if (layer is ITerrainLayer)
								{
									ITerrainLayer terrainLayer = layer as ITerrainLayer;

									if (terrainLayer.IsRef)
										layers_to_be_removed.Add(layer);
								}

								enumLayers.Next();
								layer = enumLayers.CurrentLayer;
							}

							System.Collections.IEnumerator layer_it =
								layers_to_be_removed.GetEnumerator();

							while (layer_it.MoveNext())
							{
								IDvoLayer remove = layer_it.Current as IDvoLayer;

								//remove from viewplex engine
								vpt.RemoveLayer(remove);
							}

							layers_to_be_removed.Clear();
							vpt.UpdateDisplay();
						}
					}
				}
			}
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
		}

		//For Active DTMs
		private void DestroyTerrainLayers()
		{
			// Same walk as DestroyRefTerrainLayers, but removes every ITerrainLayer, active and
			// reference alike, and runs no garbage collection.
			if (VPlex ==  null)
				return;

			System.Collections.IEnumerator vpmgr_it = VPlex.GetViewPortManagersEnum();
			if (vpmgr_it == null)
				return;

			while (vpmgr_it.MoveNext())
			{
				IViewPortManager mgr = vpmgr_it.Current as IViewPortManager;
				if(mgr!=null)
				{
					// Recurse the vports, then the layers:
					System.Collections.IEnumerator vports = mgr.GetViewPortEnum();
					if (vports == null)
						continue;

					while (vports.MoveNext())
					{
						IViewPort vpt = vports.Current as IViewPort;
						if (vpt!=null)
						{
							// Recurse the viewports, and the layer from the views:
							IDvoEnumLayers enumLayers = vpt.EnumerateLayers();
							enumLayers.Reset();
							IDvoLayer layer = enumLayers.CurrentLayer;

							System.Collections.ArrayList layers_to_be_removed = new ArrayList();
							while(layer!=null)
							{
								if (layer as ITerrainLayer != null)
								{
									layers_to_be_removed.Add(layer);
								}

								enumLayers.Next();
								layer = enumLayers.CurrentLayer;
							}

							System.Collections.IEnumerator layer_it = layers_to_be_removed.GetEnumerator();
							while (layer_it.MoveNext())
							{
								IDvoLayer remove = layer_it.Current as IDvoLayer;

								//remove from viewplex engine
								vpt.RemoveLayer(remove);
							}
							layers_to_be_removed.Clear();
							vpt.UpdateDisplay();
						}
					}
				}
			}
		}

        #endregion

		/// <summary>
		/// Shows the full path as the tooltip and enables Load only when the active viewport shows
		/// an image and the selected file exists; buttonHFAViewer needs only the file to exist.
		/// With no selection both are off and the tooltips fall back to their defaults.
		/// </summary>
		private void FileNameComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DTMPath path = FileNameComboBox.SelectedItem as DTMPath;
			if (path != null)
			{
				ToolTip.SetToolTip(FileNameComboBox, path.Path);
				string toolTip = string.Format(TerrainEditorDialogsResources.LaunchHFAViewer_Path, path.ShortName);
				ToolTip.SetToolTip(buttonHFAViewer, toolTip);

				IViewPort port = VPlex.GetActiveViewPort();
				if (null != port)
				{
					if (port.IsImagePairLoaded
						|| port.IsLeftImageLoaded
						|| port.IsRightImageLoaded)
					{
						LoadButton.Enabled = path.Exists;
					}
					else
						LoadButton.Enabled = false;
				}
				else
					LoadButton.Enabled = false;

				buttonHFAViewer.Enabled = path.Exists;
			}
			else
			{
				ToolTip.SetToolTip(FileNameComboBox, "");
				ToolTip.SetToolTip(buttonHFAViewer, TerrainEditorDialogsResources.LaunchHFAViewer);

				LoadButton.Enabled = false;

				buttonHFAViewer.Enabled = false;
			}
		}

		/// <summary>
		/// Enables the reference Load button by whether the selected file exists; a null selection
		/// leaves the buttons as they were.
		/// </summary>
		private void refChoiceList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DTMPath path = refChoiceList.SelectedItem as DTMPath;
			if (path != null)
			{
				ToolTip.SetToolTip(refChoiceList, path.Path);

				refButton.Enabled = path.Exists;
			}
		}

		/// <summary>
		/// When the last viewport manager is gone, the DTM is closed as if Close were clicked,
		/// including the unsaved-edits prompt.
		/// </summary>
		private void OnViewPortManagerDestroyed(object sender, EventArgs e)
		{
			if (((ViewPlex)VPlex).GetViewPortManagerCount() == 0)
				CloseButton_Click(this, System.EventArgs.Empty);
		}

        private void OnActiveViewPortChanged(object sender, IViewPort vp)
        {
            UpdateGUI();
        }

        /// <summary>
        /// Records the new block file and enables Reload; the generic tooltip that BlockfileChanged
        /// sets is then replaced by one naming the file.
        /// </summary>
        private void OnBlockfileChanged(object sender, string filename)
		{
			m_Blockfile = filename;

			BlockfileChanged = true;

			ToolTip.SetToolTip(buttonReload,
				String.Format(TerrainEditorDialogsResources.TEDisplayCtrl_BlockfileChanged_ToolTip, m_Blockfile));
		}

		/// <summary>
		/// The flag is the Reload button's Enabled state rather than a field, so setting the flag
		/// enables or disables the button.
		/// </summary>
		private bool BlockfileChanged
		{
			get
			{
				return buttonReload.Enabled;
			}

			set
			{
				buttonReload.Enabled = value;
				if (value)
					ToolTip.SetToolTip(buttonReload, TerrainEditorDialogsResources.TEDisplayCtrl_BlockfileChanged);
				else
					ToolTip.SetToolTip(buttonReload, "");
			}
		}

		/// <summary>
		/// Reopens the recorded block file through ProcessBlockfileDTMList, but only while no
		/// active model is loaded; otherwise a warning is shown.
		/// </summary>
		private void ReloadButton_Click(object sender, EventArgs e)
		{
			if (m_Blockfile == null || m_Blockfile.Length == 0)
				return;

			if (m_activeModel != null)
			{
				MessageBox.Show(TerrainEditorDialogsResources.TEDisplayCtrl_Reload,
					TerrainEditorDialogsResources.TEDisplayCtrl_Message_Reload,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return;
			}

			ProcessBlockfileDTMList(m_Blockfile, "");
		}

		/// <summary>
		/// Unbinds the model and dataset of each recorded asset whose trimmed DisplayString ends
		/// with the given name, removes it from currently_loaded_assets, and runs a garbage
		/// collection; for example, the name "north.img" matches a DisplayString ending in
		/// "\north.img".
		/// </summary>
		private void destroyRefDataSet(string name)
		{
			for (int i = 0; i < currently_loaded_assets.Count; ++i)
			{
				IAssetInfo assInfo = (IAssetInfo)currently_loaded_assets[i];

				if (assInfo.DisplayString.Trim().EndsWith(name.Trim()))  
				{
					UnbindFromTerrainModel((IAssetInfo)currently_loaded_assets[i]);
					UnbindFromTerrainDataset((IAssetInfo)currently_loaded_assets[i]);
					currently_loaded_assets[i] = null;

                    currently_loaded_assets.RemoveAt(i);
				}
			}
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
		}

		private void refButton_Click(object sender, System.EventArgs e)
		{
			using (new TempWaitCursor())
			{
				LoadRefTerrain();  
			}
		}

		/// <summary>
		/// Removes all reference layers and releases every loaded asset that matches a reference
		/// candidate's name, then marks the selected entry as reference, clears the four reference
		/// checkboxes and loads it into the reference slot. Both reference buttons are off during
		/// the load; success enables the reference toggles and Close and locks the choice list,
		/// while failure re-enables Load.
		/// </summary>
		private void LoadRefTerrain()
		{
			this.refSettingButton.Enabled = true;

			DestroyRefTerrainLayers();

			string name;

			// Destroy's all references.
			// Should destroy only the reference that should be created/overridden.
			foreach(dtmElement dtm in DTMS)
			{
				if (dtm.IsRef == true)
				{
					name = dtm.ShortName;
					destroyRefDataSet(name);
				}
			}

			DTMPath path = refChoiceList.SelectedItem as DTMPath;

			if (path != null
				&& path.ShortName.Length > 0
				&& path.Exists)
			{
				(path as dtmElement).IsRef = true;

				this.refBreaklineCheckBox.Checked = false;
				this.refContourCheckBox.Checked = false;
				this.refMeshCheckBox.Checked = false;
				this.refPointCheckBox.Checked = false;

				refButton.Enabled = false;
				refCloseButton.Enabled = false;
				if (LoadTerrainAsset(path.Asset, true))
				{
					updateRefDisplayGroupBox(true);
					refCloseButton.Enabled = true;
					refChoiceList.Enabled = false;

				}
				else
				{
					refButton.Enabled = true;
					refCloseButton.Enabled = false;
				}
			}
			else
			{
				refCloseButton.Enabled = false;
			}
		}

		/// <summary>
		/// Runs the shared rendering settings command with "m_isRef", where the main settings
		/// button passes "m_noRef".
		/// </summary>
		private void refSettingButton_Click(object sender, System.EventArgs e)
		{
			if (DisplayRenderingSettings == null)
				return;

			DisplayRenderingSettings.OnClick("m_isRef");
		}

		/// <summary>
		/// Reference counterpart of PointsToggleBtn_Click: runs the reference command and stores
		/// the checkbox state with IsRef set, as do the three handlers below.
		/// </summary>
		private void refPointCheckBox_Click(object sender, System.EventArgs e)
		{
			if (ToggleRefPoints == null)
				return;

			ToggleRefPoints.OnClick("m_isRef");
			(RenderingSettings as IRenderingSettings3).IsRef = true;
			(RenderingSettings as IRenderingSettings3).ShowPointsLayer = refPointCheckBox.Checked;
		}

		private void refBreaklineCheckBox_Click(object sender, System.EventArgs e)
		{
			if (ToggleRefBreaklines == null)
				return;

			ToggleRefBreaklines.OnClick("m_isRef");
			(RenderingSettings as IRenderingSettings3).IsRef = true;
			(RenderingSettings as IRenderingSettings3).ShowBreaklinesLayer = refBreaklineCheckBox.Checked;
		}

		private void refContourCheckBox_Click(object sender, System.EventArgs e)
		{
			if (ToggleRefContours == null)
				return;

			ToggleRefContours.OnClick("m_isRef");
			(RenderingSettings as IRenderingSettings3).IsRef = true;
			(RenderingSettings as IRenderingSettings3).ShowContoursLayer = refContourCheckBox.Checked;
		}

		private void refMeshCheckBox_Click(object sender, System.EventArgs e)
		{
			if (ToggleRefMesh == null)
				return;

			ToggleRefMesh.OnClick("m_isRef");
			(RenderingSettings as IRenderingSettings3).IsRef = true;
			(RenderingSettings as IRenderingSettings3).ShowMeshLayer = refMeshCheckBox.Checked;
		}

		/// <summary>
		/// Sets all four reference checkboxes to one state and colors them AliceBlue when on and
		/// the default control color when off.
		/// </summary>
		private void updateRefToggleBtns(bool disp)
		{
			refBreaklineCheckBox.Checked = disp;
			refContourCheckBox.Checked = disp;
			refMeshCheckBox.Checked = disp;
			refPointCheckBox.Checked = disp;


			System.Drawing.Color backc = System.Drawing.Color.AliceBlue;
			System.Drawing.Color notback = System.Drawing.SystemColors.Control;

			refBreaklineCheckBox.BackColor = (disp) ? backc : notback;
			refContourCheckBox.BackColor = (disp) ? backc : notback;
			refMeshCheckBox.BackColor = (disp) ? backc : notback;
			refPointCheckBox.BackColor = (disp) ? backc : notback;
		}

		/// <summary>
		/// Releases the reference DTM: removes the reference layers, unbinds every loaded asset
		/// that matches a reference candidate's name, refreshes the title, clears ReferenceModel,
		/// raises CloseReferenceDTM, unchecks the reference toggles and refreshes the buttons.
		/// CloseButton_Click calls this before its own teardown when a reference is loaded.
		/// </summary>
		private void refCloseButton_Click(object sender, System.EventArgs e)
		{
			using (new TempWaitCursor())
			{
				this.refCloseButton.Enabled = false;
				DestroyRefTerrainLayers();

				string name;

				foreach(dtmElement dtm in DTMS)
				{
					if (dtm.IsRef == true)
					{
						name = dtm.ShortName;
						destroyRefDataSet(name);
					}
				}

				UpdateViewPlexTitle();
				ReferenceModel = null;


				if (null != CloseReferenceDTM)
				{
					CloseReferenceDTM(this);
				}

				((ITECmdUIUpdates)ToggleRefMesh).SetChecked(false);
				((ITECmdUIUpdates)ToggleRefPoints).SetChecked(false);
				((ITECmdUIUpdates)ToggleRefBreaklines).SetChecked(false);
				((ITECmdUIUpdates)ToggleRefContours).SetChecked(false);
				UpdateGUI();
			} // using cursor block
		}

		//for making an Combobox colorspecific
		private void DtmComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Owner-draw handler shared by both DTM lists; an out-of-range index draws nothing.
			ComboBox cmb = sender as ComboBox;
            if (e.Index < 0 || e.Index > cmb.Items.Count - 1)
            {
                // for some reasons, the e.Index goes < 0 -> can creash when using an invalid index to get an item
                return;
            }
            
            DTMPath path = cmb.Items[e.Index] as DTMPath;
			// The background is skipped only when the state equals exactly this flag combination,
			// the edit part of a disabled combo box; any extra flag counts as enabled.
			bool disabled = (e.State == (DrawItemState.ComboBoxEdit | 
										DrawItemState.Disabled | 
										DrawItemState.NoAccelerator | 
										DrawItemState.NoFocusRect));

			// Make Unavailable (grey) if the DTM does not exist.
			Color tc_Color = e.ForeColor;
			// A missing file's name is drawn one third fore color and two thirds back color, e.g.
			// black text on white gives (0 + 2 * 255) / 3 = 170, a mid grey.
			if (!path.Exists)
				tc_Color = Color.FromArgb((tc_Color.R + (2 * e.BackColor.R)) / 3, (tc_Color.G + (2 * e.BackColor.G)) / 3, (tc_Color.B + (2 * e.BackColor.B)) / 3);

			if (!disabled)
				e.DrawBackground();

			e.Graphics.DrawString(path.ShortName, 
				cmb.Font, new SolidBrush(tc_Color), 
				e.Bounds);

			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Starts hfaview.exe from this assembly's folder with the selected file's quoted path as
		/// its argument, and only for a file that exists; if the executable is absent, a message
		/// names the path that was searched.
		/// </summary>
		private void buttonHFAViewer_Click(object sender, EventArgs e)
		{
			DTMPath path = FileNameComboBox.SelectedItem as DTMPath;
			if (null != path && path.Exists)
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				string location = Assembly.GetExecutingAssembly().Location;
				string dir = Path.GetDirectoryName(location);
				string exe = Path.Combine(dir, "hfaview.exe");

				if (!System.IO.File.Exists(exe))
				{
					string message = string.Format(TerrainEditorDialogsResources.TEDisplayCtrl_FileNotFound, exe);
					MessageBox.Show(message);
					return;
				}
				System.Diagnostics.Process.Start(exe, "\"" + path.Path + "\"");

				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Lets the user pick an editable file and loads it as the active DTM. On success every
		/// other DTM becomes a reference candidate, a browsed file not yet in DTMS is added and
		/// selected, and the reference list is rebuilt.
		/// </summary>
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			IAssetInfo asset = BrowseTerrainFile(false);
			if (asset != null)
			{
				if (LoadTerrainAsset(asset, false))
				{
					foreach (dtmElement dtm in DTMS)
						dtm.IsRef = !Object.ReferenceEquals(asset, dtm.Asset);

					UpdateDtmList(asset, false);
					flushRefChoiceList();
				}
				UpdateGUI();
			}
		}

        /// <summary>
        /// Refuses a file that is already loaded, matched by object or by DisplayString ignoring
        /// case, then loads the choice into the reference slot and selects or adds it in the
        /// reference list.
        /// </summary>
        private void buttonBrowseRef_Click(object sender, System.EventArgs e)
		{
			IAssetInfo asset = BrowseTerrainFile(true);
			if (asset != null)
			{
				foreach (IAssetInfo loaded in currently_loaded_assets)
				{
					if (Object.ReferenceEquals(asset, loaded)
						|| string.Compare(asset.DisplayString, loaded.DisplayString, true) == 0)
					{
						MessageBox.Show(string.Format(TerrainEditorDialogsResources.TEEditCtrl_BrowseRef_Click, asset.DisplayString),
							TerrainEditorDialogsResources.TEDisplayCtrl_Message_Loaded,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						return;
					}
				}

				if (LoadTerrainAsset(asset, true))
				{
					UpdateDtmList(asset, true);
				}
				UpdateGUI();
			}
		}

		/// <summary>
		/// Opens a file dialog in the folder of the relevant list's selection, filtered by the edit
		/// whitelist for the active slot or the read-only whitelist for a reference, and returns
		/// null on cancel. A file already in DTMS returns its existing asset, so the callers'
		/// ReferenceEquals checks match it; otherwise a new DTMRefClass gets the full path as
		/// DisplayString and the file name as GUIString.
		/// </summary>
		private IAssetInfo BrowseTerrainFile(bool reference)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.AddExtension = false;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			dlg.Multiselect = false;

			string name = "";

			if (reference)
			{
				dlg.Title = TerrainEditorDialogsResources.TEDisplayCtrl_BrowseTerrainFile_Ref;

				DTMPath refPath = refChoiceList.SelectedItem as DTMPath;
				if (refPath != null)
					name = refPath.Path;
			}
			else
			{
				dlg.Title = TerrainEditorDialogsResources.TEDisplayCtrl_BrowseTerrainFile;

				DTMPath actPath = FileNameComboBox.SelectedItem as DTMPath;
				if (actPath != null)
					name = actPath.Path;
			}

			if (name != "")
			{
				dlg.InitialDirectory = System.IO.Path.GetDirectoryName(name);
			}

			if (!reference)
				dlg.Filter = m_WhitelistEdit.GetFilterString(true);
			else
				dlg.Filter = m_WhitelistReadOnly.GetFilterString(true);

			if (DialogResult.OK != dlg.ShowDialog())
				return null;

			// check to see if the file was already loaded, if so reuse that asset:
			foreach(DTMPath path in DTMS)
			{
				if (string.Compare(path.Path, dlg.FileName, true) == 0)
				{
					return path.Asset;
				}
			}

			DTMRefClass dtm = new DTMRefClass();

			// cast ref to asset to get the name, display name , display tags and description...
			IAssetInfo info = dtm as IAssetInfo;

			// now set it up so that it has the specific info that we want:
			if (info != null)
			{
				info.DisplayString = dlg.FileName;
                info.GUIString = System.IO.Path.GetFileName(dlg.FileName);
			}

			return info;
		}

		/// <summary>
		/// Makes a loaded asset appear in the right list: an asset already in DTMS is only
		/// selected, and only if that list shows it. A new supported asset is added to DTMS with
		/// the given reference flag, then added and selected in the reference list or, when
		/// editable, in the main list.
		/// </summary>
		private void UpdateDtmList(IAssetInfo ai, bool reference)
		{
			// see if we have this DTM in our list
			foreach(DTMPath path in DTMS)
				if (Object.ReferenceEquals(path.Asset, ai))
				{
					// A listed DTM that was browsed to becomes the chosen one of its list.
					ComboBox list = reference ? refChoiceList : FileNameComboBox;
					if (list.Items.Contains(path))
						list.SelectedItem = path;
					return;
				}
			// supported? otherwise leave, no combobox display

			bool readonlyDTM;
			if (!SupportedType(ai, out readonlyDTM))
				return;

			// new element in list:
			dtmElement dtme = new dtmElement(ai, reference, readonlyDTM);
			DTMS.Add(dtme);

			if (!reference)
			{
				if (!dtme.ReadOnly)
				{
					FileNameComboBox.Items.Add(dtme);
					FileNameComboBox.SelectedItem = dtme;
				}
			}
			else
			{
				refChoiceList.Items.Add(dtme);
				refChoiceList.SelectedItem = dtme;
			}
		}


		#region Variables
		private ILGGMCommandManager cmdMgr;
		private ToolTip ToolTip;

		private Panel TETasksMainPanel;
		private GroupBox FilesGroupBox;

		private ImageList DisplayImages;

		private SelviZa.ViewPlexLib.IViewPlex vplx;
		private ITerrainDataset dataset;
		private ITerrainModel m_activeModel;
		/// <summary>
		/// The two model slots, active and reference; the enablement code in UpdateFilesGroupBox
		/// and the reference group methods keys off whether each is null.
		/// </summary>
		private ITerrainModel m_referenceModel;

		private IRenderingSettings renderingSettings;

		private ISelectionSettings selectionSettings;
		private IEditSettings editSettings;

        /// <summary>
        /// Set by FindAndLoadBestImgPair before the worker starts; the worker reads it as its
        /// progress callback.
        /// </summary>
        private ProgressWindow progress_window;
		/// <summary>
		/// Extent of the last bound dataset, written by BindToTerrainDataset; its center is the
		/// point that the image pair search tests.
		/// </summary>
		private double dataset_extent_xmin;

		private double dataset_extent_xmax;

		private double dataset_extent_ymin;

		private double dataset_extent_ymax;

        public ITerrainModel ActiveModel
		{
			set
			{
				m_activeModel = value;
			}
			get
			{
				return m_activeModel;
			}
		}

        public ITerrainModel ReferenceModel
		{
			set
			{
				m_referenceModel = value;
			}
			get
			{
				return m_referenceModel;
			}
		}

        public ITerrainDataset ActiveDataset
		{
			set
			{
				dataset = value;
			}
			get
			{
				return dataset;
			}
		}

		IPyramidStatus m_pyramidstatus = null; 

		#region IPyramidToggle
		public IPyramidStatus PyramidStatus		
		{
			set
			{
				m_pyramidstatus = value;
			}
			get
			{
				return m_pyramidstatus;
			}
		}

		#endregion
		#endregion

        #region ITEDisplayCtrl4

        /// <summary>
        /// The getter returns the selected DTM's short name only while Load is disabled, which
        /// UpdateFilesGroupBox arranges once a model is active, and null otherwise. The setter
        /// selects the editable entry whose short name matches, ignoring case, and loads it; a null
        /// or empty value or no match does nothing.
        /// </summary>
        public string FileNamePath
		{
			get
			{
				string devString = null;
				DTMPath dp = FileNameComboBox.SelectedItem as DTMPath;
				
				// If there is a problem with the loaded file, do not grab its filename.
				if (LoadButton.Enabled)
					dp = null;

				if (dp != null)
					devString = dp.ShortName;

				return devString;
			}
			set
			{
				using (new TempWaitCursor())
				{
					string value2 = value;

					if (!string.IsNullOrEmpty(value2))
					{
						foreach (DTMPath dp in FileNameComboBox.Items)
						{
							if (!dp.ReadOnly && string.Compare(dp.ShortName, value2, true) == 0)
							{
								FileNameComboBox.SelectedItem = dp;
								LoadTerrain();
								break;
							}
						}
					}
				} // using cursor block
			}
		}

		/// <summary>
		/// Mirror of FileNamePath for the reference list, keyed on the reference Load button; here
		/// the name match is exact and case-sensitive.
		/// </summary>
		public string RefFileNamePath
		{
			get
			{
				string devString = null;
				DTMPath dp = refChoiceList.SelectedItem as DTMPath;
				
				// If there is a problem with the loaded file, do not grab its filename.
				if (refButton.Enabled)
					dp = null;

				if (dp != null)
					devString = dp.ShortName;

				return devString;
			}
			set
			{
				using (new TempWaitCursor())
				{
					string value2 = value;

					if (value2 != null)
					{
						foreach (DTMPath dp in refChoiceList.Items)
						{
							if (dp.ShortName == value2)
							{
								refChoiceList.SelectedItem = dp;
								LoadRefTerrain();
								break;
							}
						}
					}
				} // using cursor block
			}
		}

        #endregion ITEDisplayCtrl4

        /// <summary>
        /// Default highlight handed to the toggle commands; set HighlightColor before assigning
        /// them for a different color to take effect.
        /// </summary>
        private System.Drawing.Color active_btn_color = System.Drawing.Color.AliceBlue;
        private System.ComponentModel.IContainer components;
        private Label FilenameLabel;
        private Button SaveButton;
        private Button BackupButton;
        private Button CloseButton;
        private Button LoadButton;
        private ComboBox FileNameComboBox;
        private Button SettingsToggleBtn;
        private CheckBox PointsToggleBtn;
        private CheckBox ContoursToggleBtn;
        private CheckBox BreaklinesToggleBtn;
        private CheckBox MeshToggleBtn;
        private CheckBox refContourCheckBox;
        private CheckBox refBreaklineCheckBox;
        private CheckBox refMeshCheckBox;
        private CheckBox refPointCheckBox;
        private Button refSettingButton;
        private ComboBox refChoiceList;
        private Button refButton;
        private GroupBox refFilesGroupBox;
        private Label refFilenameLabel;
        private Button refCloseButton;
        private Panel HelpBtnPanel;
        private Button buttonHFAViewer;
        private CheckBox ImageToggleBtn;
        /// <summary>
        /// Every DTM the panel knows, as dtmElement, from the block file and from browsing; it is
        /// cleared only when a block file is processed.
        /// </summary>
        private ArrayList DTMS = new ArrayList();
        private Button buttonReload;

        private Button buttonBrowse;
        private Button buttonBrowseRef;
	}
}
