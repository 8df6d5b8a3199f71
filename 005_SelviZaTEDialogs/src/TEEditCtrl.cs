/*
 * A WinForms panel for editing a terrain model. It holds selection and edit-tool buttons, tabs for
 * point, breakline, geomorphic, operator and feathering settings, and dropdown buttons for import
 * and export. Each injected ILGGMCommand is stored in the Tag of its button or menu item, and
 * every click reads the Tag back and runs the command by name through the command manager. The
 * settings tabs mirror an injected IEditSettings object: assigning TEEditSettings fills the
 * controls, and each control's change handler writes its value back. The terrain model set by
 * InitTerrainOperators drives the undo/redo state and whether feathering is available, while
 * DTMLoaded and DTMClosed switch the sections on and off.
 */
namespace SelviZa.TEDialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.IO;
    using SelviZa.TALMETRA.Interop;
    using SelviZa.ViewPlexLib;
    using SelviZa.TerrainEditorSettings.Interop;
    using SelviZa.Forms.Controls;
    using HelpButton = SelviZa.Forms.Controls.HelpButton;

    /// <summary>
    /// TEEditCtrl allows the user to select points or polygons, interact
    /// with the terrain model, as well as select and apply different
    /// terrain operators.
    /// </summary>
    [Guid("6B41B4EE-3B4C-42be-B750-DC095E9B9DD7"), ClassInterface(ClassInterfaceType.None)]
    public partial class TEEditCtrl : System.Windows.Forms.UserControl, IDynamicPanel, ITEEditCtrl, ITEEditCtrl2,ITEEditCtrl3, IContourExportCtrl, IBreaklineIECtrl
    {
        /// <summary>
        /// Walks up the Parent chain from start and returns the first TEEditCtrl it meets, which
        /// can be start itself. It returns null once it runs past the top-level control.
        /// </summary>
        public static TEEditCtrl FindPanel(Control start) {
            // The `as` cast handles both exits: a match is returned as itself, and a null start
            // yields null, which ends the recursion.
            if (start is TEEditCtrl || start == null)
                return start as TEEditCtrl;

            return FindPanel(start.Parent);
        }

        public TEEditCtrl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The title comes only from resources here, because the Title setter ignores whatever
            // it is given.
            m_Title = TerrainEditorDialogsResources.TEEditCtrl_Title;

            // Creates one error provider that every text box validated by CheckTextBox and
            // CheckValue shares.
            m_ErrorProvider = new ErrorProvider();
            m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            // Uses the first image of errorProviderImages (keyed "Warning.ico") as the error icon,
            // converted through an HICON handle because ErrorProvider.Icon takes an Icon rather
            // than a Bitmap.
            Bitmap bm = errorProviderImages.Images[0] as Bitmap;
            System.IntPtr hicon = bm.GetHicon();
            m_ErrorProvider.Icon = Icon.FromHandle(hicon);
            // The designer assigns EditImages only to the export dropdown, so the import dropdown
            // gets it here. Without it, the ImageIndex values on import menu items would not
            // resolve.
            m_BreaklineImportBtn.ImageList = EditImages;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed children are released only on an explicit Dispose; the finalizer path goes
            // straight to the base class.
            if( disposing )
            {
                // components holds the image lists and the tooltip created in InitializeComponent,
                // so disposing it releases them together.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TEEditCtrl));
            this.m_SelectionsGroupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_SelectElementBtn = new System.Windows.Forms.RadioButton();
            this.SelectionImages = new System.Windows.Forms.ImageList(this.components);
            this.m_SelectByAreaBtn = new System.Windows.Forms.RadioButton();
            this.m_btnSelectInvert = new System.Windows.Forms.Button();
            this.m_btnSelectNone = new System.Windows.Forms.Button();
            this.m_btnSelectAll = new System.Windows.Forms.Button();
            this.m_SelectionSettingsBtn = new System.Windows.Forms.Button();
            this.m_EditToolsGroupBox = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_TerrainFollowBtn = new System.Windows.Forms.CheckBox();
            this.EditImages = new System.Windows.Forms.ImageList(this.components);
            this.m_EditPtBtn = new System.Windows.Forms.RadioButton();
            this.m_EditGeomorphicBtn = new System.Windows.Forms.RadioButton();
            this.m_EditLineBtn = new System.Windows.Forms.RadioButton();
            this.m_DeleteBtn = new System.Windows.Forms.RadioButton();
            this.m_UndoBtn = new System.Windows.Forms.Button();
            this.m_RedoBtn = new System.Windows.Forms.Button();
            this.m_EditSettingsBtn = new System.Windows.Forms.Button();
            this.m_EditOpParamGroupBox = new System.Windows.Forms.GroupBox();
            this.m_EditOpGroupBoxParamPanel = new System.Windows.Forms.Panel();
            this.m_EditTaskListPanel = new System.Windows.Forms.Panel();
            this.m_ApplyButton = new System.Windows.Forms.Button();
            this.m_EditOpLabel = new System.Windows.Forms.Label();
            this.m_EditOpComboBox = new System.Windows.Forms.ComboBox();
            this.imageListDtmType = new System.Windows.Forms.ImageList(this.components);
            this.m_HelpButton = new HelpButton();
            this.editCtrlTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.HelpBtnPanel = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.NewPtFeatureCodeBox = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.Breaklines = new System.Windows.Forms.GroupBox();
            this.SoftRadioBtn = new System.Windows.Forms.RadioButton();
            this.StreamAnglePanel = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.StreamAngleBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.HardRadioBtn = new System.Windows.Forms.RadioButton();
            this.MaxStreamDistPanel = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.MaxStreamDistBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.MinStreamDistPanel = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.MinStreamDistBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.StreamModeCheckBox = new System.Windows.Forms.CheckBox();
            this.ClosedCheckBox = new System.Windows.Forms.CheckBox();
            this.BufferDistancePanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.BufferDistanceBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DeleteAdjacentCheckBox = new System.Windows.Forms.CheckBox();
            this.MaxVertexSpacingPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.MaxVertexSpacingBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DensifyCheckBox = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NewBkLineFeatureCodeBox = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.GeomorphicToolPanel = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.GeomorphicToolComboBox = new System.Windows.Forms.ComboBox();
            this.InterpDistPanel = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.GeomorphicInterpDistBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelFeatheringBuffer = new System.Windows.Forms.Panel();
            this.textBoxFeatheringDistance = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxEnableFeathering = new System.Windows.Forms.CheckBox();
            this.groupBoxFeathering = new System.Windows.Forms.GroupBox();
            this.pictureBoxFeathering = new System.Windows.Forms.PictureBox();
            this.radioButtonConcaveFeathering = new System.Windows.Forms.RadioButton();
            this.radioButtonConvexFeathering = new System.Windows.Forms.RadioButton();
            this.radioButtonLinearFeathering = new System.Windows.Forms.RadioButton();
            this.m_ImportExport = new System.Windows.Forms.GroupBox();
            this.m_ExOnlySelectedBlCbx = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.m_BreaklineExportBtn = new DropDownButton();
            this.label17 = new System.Windows.Forms.Label();
            this.m_BreaklineImportBtn = new DropDownButton();
            this.errorProviderImages = new System.Windows.Forms.ImageList(this.components);
            this.m_SelectionsGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.m_EditToolsGroupBox.SuspendLayout();
            this.panel3.SuspendLayout();
            this.m_EditOpParamGroupBox.SuspendLayout();
            this.m_EditTaskListPanel.SuspendLayout();
            this.HelpBtnPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.Breaklines.SuspendLayout();
            this.StreamAnglePanel.SuspendLayout();
            this.MaxStreamDistPanel.SuspendLayout();
            this.MinStreamDistPanel.SuspendLayout();
            this.BufferDistancePanel.SuspendLayout();
            this.MaxVertexSpacingPanel.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.GeomorphicToolPanel.SuspendLayout();
            this.InterpDistPanel.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelFeatheringBuffer.SuspendLayout();
            this.groupBoxFeathering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFeathering)).BeginInit();
            this.m_ImportExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_SelectionsGroupBox
            // 
            this.m_SelectionsGroupBox.Controls.Add(this.panel2);
            resources.ApplyResources(this.m_SelectionsGroupBox, "m_SelectionsGroupBox");
            this.m_SelectionsGroupBox.Name = "m_SelectionsGroupBox";
            this.m_SelectionsGroupBox.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_SelectElementBtn);
            this.panel2.Controls.Add(this.m_SelectByAreaBtn);
            this.panel2.Controls.Add(this.m_btnSelectInvert);
            this.panel2.Controls.Add(this.m_btnSelectNone);
            this.panel2.Controls.Add(this.m_btnSelectAll);
            this.panel2.Controls.Add(this.m_SelectionSettingsBtn);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // m_SelectElementBtn
            // 
            resources.ApplyResources(this.m_SelectElementBtn, "m_SelectElementBtn");
            this.m_SelectElementBtn.ImageList = this.SelectionImages;
            this.m_SelectElementBtn.Name = "m_SelectElementBtn";
            this.m_SelectElementBtn.Click += new System.EventHandler(this.OnCommandButtonClicked);
            // 
            // SelectionImages
            // 
            this.SelectionImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SelectionImages.ImageStream")));
            this.SelectionImages.TransparentColor = System.Drawing.Color.Fuchsia;
            this.SelectionImages.Images.SetKeyName(0, "select.bmp");
            this.SelectionImages.Images.SetKeyName(1, "SelectAreaTool.bmp");
            this.SelectionImages.Images.SetKeyName(2, "SelectAllBtn.bmp");
            this.SelectionImages.Images.SetKeyName(3, "SelectNoneBtn.bmp");
            this.SelectionImages.Images.SetKeyName(4, "SelectInvertBtn.bmp");
            // 
            // m_SelectByAreaBtn
            // 
            resources.ApplyResources(this.m_SelectByAreaBtn, "m_SelectByAreaBtn");
            this.m_SelectByAreaBtn.ImageList = this.SelectionImages;
            this.m_SelectByAreaBtn.Name = "m_SelectByAreaBtn";
            this.m_SelectByAreaBtn.CheckedChanged += new System.EventHandler(this.m_SelectByAreaBtn_CheckedChanged);
            // 
            // m_btnSelectInvert
            // 
            resources.ApplyResources(this.m_btnSelectInvert, "m_btnSelectInvert");
            this.m_btnSelectInvert.ImageList = this.SelectionImages;
            this.m_btnSelectInvert.Name = "m_btnSelectInvert";
            this.m_btnSelectInvert.Click += new System.EventHandler(this.OnCommandButtonClicked);
            // 
            // m_btnSelectNone
            // 
            resources.ApplyResources(this.m_btnSelectNone, "m_btnSelectNone");
            this.m_btnSelectNone.ImageList = this.SelectionImages;
            this.m_btnSelectNone.Name = "m_btnSelectNone";
            this.m_btnSelectNone.Click += new System.EventHandler(this.m_DeselectAllBtn_Click);
            // 
            // m_btnSelectAll
            // 
            resources.ApplyResources(this.m_btnSelectAll, "m_btnSelectAll");
            this.m_btnSelectAll.ImageList = this.SelectionImages;
            this.m_btnSelectAll.Name = "m_btnSelectAll";
            this.m_btnSelectAll.Click += new System.EventHandler(this.m_SelectAllBtn_Click);
            // 
            // m_SelectionSettingsBtn
            // 
            resources.ApplyResources(this.m_SelectionSettingsBtn, "m_SelectionSettingsBtn");
            this.m_SelectionSettingsBtn.Name = "m_SelectionSettingsBtn";
            this.m_SelectionSettingsBtn.Click += new System.EventHandler(this.OnCommandButtonClicked);
            // 
            // m_EditToolsGroupBox
            // 
            this.m_EditToolsGroupBox.Controls.Add(this.panel3);
            resources.ApplyResources(this.m_EditToolsGroupBox, "m_EditToolsGroupBox");
            this.m_EditToolsGroupBox.Name = "m_EditToolsGroupBox";
            this.m_EditToolsGroupBox.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_TerrainFollowBtn);
            this.panel3.Controls.Add(this.m_EditPtBtn);
            this.panel3.Controls.Add(this.m_EditGeomorphicBtn);
            this.panel3.Controls.Add(this.m_EditLineBtn);
            this.panel3.Controls.Add(this.m_DeleteBtn);
            this.panel3.Controls.Add(this.m_UndoBtn);
            this.panel3.Controls.Add(this.m_RedoBtn);
            this.panel3.Controls.Add(this.m_EditSettingsBtn);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // m_TerrainFollowBtn
            // 
            resources.ApplyResources(this.m_TerrainFollowBtn, "m_TerrainFollowBtn");
            this.m_TerrainFollowBtn.ImageList = this.EditImages;
            this.m_TerrainFollowBtn.Name = "m_TerrainFollowBtn";
            this.m_TerrainFollowBtn.Click += new System.EventHandler(this.OnCommandButtonClicked);
            // 
            // EditImages
            // 
            this.EditImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("EditImages.ImageStream")));
            this.EditImages.TransparentColor = System.Drawing.Color.Fuchsia;
            this.EditImages.Images.SetKeyName(0, "PointTool.bmp");
            this.EditImages.Images.SetKeyName(1, "LineTool.bmp");
            this.EditImages.Images.SetKeyName(2, "GeomorphicTool.bmp");
            this.EditImages.Images.SetKeyName(3, "");
            this.EditImages.Images.SetKeyName(4, "UNDO2.BMP");
            this.EditImages.Images.SetKeyName(5, "REDO2.BMP");
            this.EditImages.Images.SetKeyName(6, "TerrainFollowing.bmp");
            this.EditImages.Images.SetKeyName(7, "DisplayContours.bmp");
            // 
            // m_EditPtBtn
            // 
            resources.ApplyResources(this.m_EditPtBtn, "m_EditPtBtn");
            this.m_EditPtBtn.ImageList = this.EditImages;
            this.m_EditPtBtn.Name = "m_EditPtBtn";
            this.m_EditPtBtn.CheckedChanged += new System.EventHandler(this.m_EditPtBtn_CheckedChanged);
            // 
            // m_EditGeomorphicBtn
            // 
            resources.ApplyResources(this.m_EditGeomorphicBtn, "m_EditGeomorphicBtn");
            this.m_EditGeomorphicBtn.ImageList = this.EditImages;
            this.m_EditGeomorphicBtn.Name = "m_EditGeomorphicBtn";
            this.m_EditGeomorphicBtn.CheckedChanged += new System.EventHandler(this.m_EditGeomorphicBtn_CheckedChanged);
            // 
            // m_EditLineBtn
            // 
            resources.ApplyResources(this.m_EditLineBtn, "m_EditLineBtn");
            this.m_EditLineBtn.ImageList = this.EditImages;
            this.m_EditLineBtn.Name = "m_EditLineBtn";
            this.m_EditLineBtn.CheckedChanged += new System.EventHandler(this.m_EditLineBtn_CheckedChanged);
            // 
            // m_DeleteBtn
            // 
            resources.ApplyResources(this.m_DeleteBtn, "m_DeleteBtn");
            this.m_DeleteBtn.ImageList = this.EditImages;
            this.m_DeleteBtn.Name = "m_DeleteBtn";
            this.m_DeleteBtn.Click += new System.EventHandler(this.OnCommandButtonClicked);
            // 
            // m_UndoBtn
            // 
            resources.ApplyResources(this.m_UndoBtn, "m_UndoBtn");
            this.m_UndoBtn.ImageList = this.EditImages;
            this.m_UndoBtn.Name = "m_UndoBtn";
            this.m_UndoBtn.Click += new System.EventHandler(this.OnUndoRedoButtonClicked);
            // 
            // m_RedoBtn
            // 
            resources.ApplyResources(this.m_RedoBtn, "m_RedoBtn");
            this.m_RedoBtn.ImageList = this.EditImages;
            this.m_RedoBtn.Name = "m_RedoBtn";
            this.m_RedoBtn.Click += new System.EventHandler(this.OnUndoRedoButtonClicked);
            // 
            // m_EditSettingsBtn
            // 
            resources.ApplyResources(this.m_EditSettingsBtn, "m_EditSettingsBtn");
            this.m_EditSettingsBtn.Name = "m_EditSettingsBtn";
            this.m_EditSettingsBtn.Click += new System.EventHandler(this.OnCommandButtonClicked);
            // 
            // m_EditOpParamGroupBox
            // 
            this.m_EditOpParamGroupBox.Controls.Add(this.m_EditOpGroupBoxParamPanel);
            resources.ApplyResources(this.m_EditOpParamGroupBox, "m_EditOpParamGroupBox");
            this.m_EditOpParamGroupBox.Name = "m_EditOpParamGroupBox";
            this.m_EditOpParamGroupBox.TabStop = false;
            // 
            // m_EditOpGroupBoxParamPanel
            // 
            resources.ApplyResources(this.m_EditOpGroupBoxParamPanel, "m_EditOpGroupBoxParamPanel");
            this.m_EditOpGroupBoxParamPanel.Name = "m_EditOpGroupBoxParamPanel";
            // 
            // m_EditTaskListPanel
            // 
            this.m_EditTaskListPanel.Controls.Add(this.m_ApplyButton);
            this.m_EditTaskListPanel.Controls.Add(this.m_EditOpLabel);
            this.m_EditTaskListPanel.Controls.Add(this.m_EditOpComboBox);
            resources.ApplyResources(this.m_EditTaskListPanel, "m_EditTaskListPanel");
            this.m_EditTaskListPanel.Name = "m_EditTaskListPanel";
            // 
            // m_ApplyButton
            // 
            resources.ApplyResources(this.m_ApplyButton, "m_ApplyButton");
            this.m_ApplyButton.Name = "m_ApplyButton";
            this.editCtrlTooltip.SetToolTip(this.m_ApplyButton, resources.GetString("m_ApplyButton.ToolTip"));
            this.m_ApplyButton.Click += new System.EventHandler(this.OnCommandButtonClicked);
            // 
            // m_EditOpLabel
            // 
            resources.ApplyResources(this.m_EditOpLabel, "m_EditOpLabel");
            this.m_EditOpLabel.Name = "m_EditOpLabel";
            // 
            // m_EditOpComboBox
            // 
            resources.ApplyResources(this.m_EditOpComboBox, "m_EditOpComboBox");
            this.m_EditOpComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_EditOpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_EditOpComboBox.Name = "m_EditOpComboBox";
            this.m_EditOpComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_EditOpComboBox_DrawItem);
            this.m_EditOpComboBox.SelectedIndexChanged += new System.EventHandler(this.m_EditOpComboBox_SelectedIndexChanged);
            // 
            // imageListDtmType
            // 
            this.imageListDtmType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDtmType.ImageStream")));
            this.imageListDtmType.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListDtmType.Images.SetKeyName(0, "TinMesh.bmp");
            this.imageListDtmType.Images.SetKeyName(1, "GridMesh.bmp");
            // 
            // m_HelpButton
            // 
            resources.ApplyResources(this.m_HelpButton, "m_HelpButton");
            this.m_HelpButton.HelpFile = "editpanel.html";
            this.m_HelpButton.HelpFolder = "terraineditor";
            this.m_HelpButton.Name = "m_HelpButton";
            this.editCtrlTooltip.SetToolTip(this.m_HelpButton, resources.GetString("m_HelpButton.ToolTip"));
            // 
            // HelpBtnPanel
            // 
            this.HelpBtnPanel.Controls.Add(this.m_HelpButton);
            resources.ApplyResources(this.HelpBtnPanel, "HelpBtnPanel");
            this.HelpBtnPanel.Name = "HelpBtnPanel";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.NewPtFeatureCodeBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // NewPtFeatureCodeBox
            // 
            resources.ApplyResources(this.NewPtFeatureCodeBox, "NewPtFeatureCodeBox");
            this.NewPtFeatureCodeBox.Name = "NewPtFeatureCodeBox";
            this.NewPtFeatureCodeBox.TextChanged += new System.EventHandler(this.NewPtFeatureCodeBox_TextChanged);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.Breaklines);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // Breaklines
            // 
            this.Breaklines.Controls.Add(this.SoftRadioBtn);
            this.Breaklines.Controls.Add(this.StreamAnglePanel);
            this.Breaklines.Controls.Add(this.HardRadioBtn);
            this.Breaklines.Controls.Add(this.MaxStreamDistPanel);
            this.Breaklines.Controls.Add(this.MinStreamDistPanel);
            this.Breaklines.Controls.Add(this.StreamModeCheckBox);
            this.Breaklines.Controls.Add(this.ClosedCheckBox);
            this.Breaklines.Controls.Add(this.BufferDistancePanel);
            this.Breaklines.Controls.Add(this.DeleteAdjacentCheckBox);
            this.Breaklines.Controls.Add(this.MaxVertexSpacingPanel);
            this.Breaklines.Controls.Add(this.DensifyCheckBox);
            this.Breaklines.Controls.Add(this.label16);
            this.Breaklines.Controls.Add(this.label2);
            this.Breaklines.Controls.Add(this.NewBkLineFeatureCodeBox);
            resources.ApplyResources(this.Breaklines, "Breaklines");
            this.Breaklines.Name = "Breaklines";
            this.Breaklines.TabStop = false;
            // 
            // SoftRadioBtn
            // 
            resources.ApplyResources(this.SoftRadioBtn, "SoftRadioBtn");
            this.SoftRadioBtn.Checked = true;
            this.SoftRadioBtn.Name = "SoftRadioBtn";
            this.SoftRadioBtn.TabStop = true;
            this.SoftRadioBtn.CheckedChanged += new System.EventHandler(this.SoftRadioBtn_CheckedChanged);
            // 
            // StreamAnglePanel
            // 
            resources.ApplyResources(this.StreamAnglePanel, "StreamAnglePanel");
            this.StreamAnglePanel.Controls.Add(this.label11);
            this.StreamAnglePanel.Controls.Add(this.StreamAngleBox);
            this.StreamAnglePanel.Controls.Add(this.label12);
            this.StreamAnglePanel.Name = "StreamAnglePanel";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // StreamAngleBox
            // 
            resources.ApplyResources(this.StreamAngleBox, "StreamAngleBox");
            this.StreamAngleBox.Name = "StreamAngleBox";
            this.StreamAngleBox.TextChanged += new System.EventHandler(this.StreamAngleBox_TextChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // HardRadioBtn
            // 
            resources.ApplyResources(this.HardRadioBtn, "HardRadioBtn");
            this.HardRadioBtn.Name = "HardRadioBtn";
            this.HardRadioBtn.CheckedChanged += new System.EventHandler(this.HardRadioBtn_CheckedChanged);
            // 
            // MaxStreamDistPanel
            // 
            resources.ApplyResources(this.MaxStreamDistPanel, "MaxStreamDistPanel");
            this.MaxStreamDistPanel.Controls.Add(this.label9);
            this.MaxStreamDistPanel.Controls.Add(this.MaxStreamDistBox);
            this.MaxStreamDistPanel.Controls.Add(this.label10);
            this.MaxStreamDistPanel.Name = "MaxStreamDistPanel";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // MaxStreamDistBox
            // 
            resources.ApplyResources(this.MaxStreamDistBox, "MaxStreamDistBox");
            this.MaxStreamDistBox.Name = "MaxStreamDistBox";
            this.MaxStreamDistBox.TextChanged += new System.EventHandler(this.MaxStreamDistBox_TextChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // MinStreamDistPanel
            // 
            resources.ApplyResources(this.MinStreamDistPanel, "MinStreamDistPanel");
            this.MinStreamDistPanel.Controls.Add(this.label7);
            this.MinStreamDistPanel.Controls.Add(this.MinStreamDistBox);
            this.MinStreamDistPanel.Controls.Add(this.label8);
            this.MinStreamDistPanel.Name = "MinStreamDistPanel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // MinStreamDistBox
            // 
            resources.ApplyResources(this.MinStreamDistBox, "MinStreamDistBox");
            this.MinStreamDistBox.Name = "MinStreamDistBox";
            this.MinStreamDistBox.TextChanged += new System.EventHandler(this.MinStreamDistBox_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // StreamModeCheckBox
            // 
            resources.ApplyResources(this.StreamModeCheckBox, "StreamModeCheckBox");
            this.StreamModeCheckBox.Name = "StreamModeCheckBox";
            this.StreamModeCheckBox.CheckedChanged += new System.EventHandler(this.StreamModeCheckBox_CheckedChanged);
            // 
            // ClosedCheckBox
            // 
            resources.ApplyResources(this.ClosedCheckBox, "ClosedCheckBox");
            this.ClosedCheckBox.Name = "ClosedCheckBox";
            this.ClosedCheckBox.CheckedChanged += new System.EventHandler(this.ClosedCheckBox_CheckedChanged);
            // 
            // BufferDistancePanel
            // 
            resources.ApplyResources(this.BufferDistancePanel, "BufferDistancePanel");
            this.BufferDistancePanel.Controls.Add(this.label5);
            this.BufferDistancePanel.Controls.Add(this.BufferDistanceBox);
            this.BufferDistancePanel.Controls.Add(this.label6);
            this.BufferDistancePanel.Name = "BufferDistancePanel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // BufferDistanceBox
            // 
            resources.ApplyResources(this.BufferDistanceBox, "BufferDistanceBox");
            this.BufferDistanceBox.Name = "BufferDistanceBox";
            this.BufferDistanceBox.TextChanged += new System.EventHandler(this.BufferDistanceBox_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // DeleteAdjacentCheckBox
            // 
            resources.ApplyResources(this.DeleteAdjacentCheckBox, "DeleteAdjacentCheckBox");
            this.DeleteAdjacentCheckBox.Name = "DeleteAdjacentCheckBox";
            this.DeleteAdjacentCheckBox.CheckedChanged += new System.EventHandler(this.DeleteAdjacentCheckBox_CheckedChanged);
            // 
            // MaxVertexSpacingPanel
            // 
            resources.ApplyResources(this.MaxVertexSpacingPanel, "MaxVertexSpacingPanel");
            this.MaxVertexSpacingPanel.Controls.Add(this.label4);
            this.MaxVertexSpacingPanel.Controls.Add(this.MaxVertexSpacingBox);
            this.MaxVertexSpacingPanel.Controls.Add(this.label3);
            this.MaxVertexSpacingPanel.Name = "MaxVertexSpacingPanel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // MaxVertexSpacingBox
            // 
            resources.ApplyResources(this.MaxVertexSpacingBox, "MaxVertexSpacingBox");
            this.MaxVertexSpacingBox.Name = "MaxVertexSpacingBox";
            this.MaxVertexSpacingBox.TextChanged += new System.EventHandler(this.MaxVertexSpacingBox_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // DensifyCheckBox
            // 
            resources.ApplyResources(this.DensifyCheckBox, "DensifyCheckBox");
            this.DensifyCheckBox.Name = "DensifyCheckBox";
            this.DensifyCheckBox.CheckedChanged += new System.EventHandler(this.DensifyCheckBox_CheckedChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // NewBkLineFeatureCodeBox
            // 
            resources.ApplyResources(this.NewBkLineFeatureCodeBox, "NewBkLineFeatureCodeBox");
            this.NewBkLineFeatureCodeBox.Name = "NewBkLineFeatureCodeBox";
            this.NewBkLineFeatureCodeBox.TextChanged += new System.EventHandler(this.NewBkLineFeatureCodeBox_TextChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.GeomorphicToolPanel);
            this.groupBox3.Controls.Add(this.InterpDistPanel);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // GeomorphicToolPanel
            // 
            resources.ApplyResources(this.GeomorphicToolPanel, "GeomorphicToolPanel");
            this.GeomorphicToolPanel.Controls.Add(this.label15);
            this.GeomorphicToolPanel.Controls.Add(this.GeomorphicToolComboBox);
            this.GeomorphicToolPanel.Name = "GeomorphicToolPanel";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // GeomorphicToolComboBox
            // 
            resources.ApplyResources(this.GeomorphicToolComboBox, "GeomorphicToolComboBox");
            this.GeomorphicToolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GeomorphicToolComboBox.Name = "GeomorphicToolComboBox";
            this.GeomorphicToolComboBox.SelectedIndexChanged += new System.EventHandler(this.GeomorphicToolComboBox_SelectedIndexChanged);
            // 
            // InterpDistPanel
            // 
            resources.ApplyResources(this.InterpDistPanel, "InterpDistPanel");
            this.InterpDistPanel.Controls.Add(this.label13);
            this.InterpDistPanel.Controls.Add(this.GeomorphicInterpDistBox);
            this.InterpDistPanel.Controls.Add(this.label14);
            this.InterpDistPanel.Name = "InterpDistPanel";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // GeomorphicInterpDistBox
            // 
            resources.ApplyResources(this.GeomorphicInterpDistBox, "GeomorphicInterpDistBox");
            this.GeomorphicInterpDistBox.Name = "GeomorphicInterpDistBox";
            this.GeomorphicInterpDistBox.TextChanged += new System.EventHandler(this.GeomorphicInterpDistBox_TextChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.m_EditOpParamGroupBox);
            this.tabPage2.Controls.Add(this.m_EditTaskListPanel);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panelFeatheringBuffer);
            this.groupBox2.Controls.Add(this.checkBoxEnableFeathering);
            this.groupBox2.Controls.Add(this.groupBoxFeathering);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panelFeatheringBuffer
            // 
            resources.ApplyResources(this.panelFeatheringBuffer, "panelFeatheringBuffer");
            this.panelFeatheringBuffer.Controls.Add(this.textBoxFeatheringDistance);
            this.panelFeatheringBuffer.Controls.Add(this.label21);
            this.panelFeatheringBuffer.Controls.Add(this.label19);
            this.panelFeatheringBuffer.Name = "panelFeatheringBuffer";
            // 
            // textBoxFeatheringDistance
            // 
            resources.ApplyResources(this.textBoxFeatheringDistance, "textBoxFeatheringDistance");
            this.textBoxFeatheringDistance.Name = "textBoxFeatheringDistance";
            this.textBoxFeatheringDistance.TextChanged += new System.EventHandler(this.textBoxFeatheringDistance_TextChanged);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // checkBoxEnableFeathering
            // 
            resources.ApplyResources(this.checkBoxEnableFeathering, "checkBoxEnableFeathering");
            this.checkBoxEnableFeathering.Name = "checkBoxEnableFeathering";
            this.checkBoxEnableFeathering.UseVisualStyleBackColor = true;
            this.checkBoxEnableFeathering.CheckedChanged += new System.EventHandler(this.checkBoxEnableFeathering_CheckedChanged);
            // 
            // groupBoxFeathering
            // 
            resources.ApplyResources(this.groupBoxFeathering, "groupBoxFeathering");
            this.groupBoxFeathering.Controls.Add(this.pictureBoxFeathering);
            this.groupBoxFeathering.Controls.Add(this.radioButtonConcaveFeathering);
            this.groupBoxFeathering.Controls.Add(this.radioButtonConvexFeathering);
            this.groupBoxFeathering.Controls.Add(this.radioButtonLinearFeathering);
            this.groupBoxFeathering.Name = "groupBoxFeathering";
            this.groupBoxFeathering.TabStop = false;
            // 
            // pictureBoxFeathering
            // 
            resources.ApplyResources(this.pictureBoxFeathering, "pictureBoxFeathering");
            this.pictureBoxFeathering.Name = "pictureBoxFeathering";
            this.pictureBoxFeathering.TabStop = false;
            // 
            // radioButtonConcaveFeathering
            // 
            resources.ApplyResources(this.radioButtonConcaveFeathering, "radioButtonConcaveFeathering");
            this.radioButtonConcaveFeathering.Name = "radioButtonConcaveFeathering";
            this.radioButtonConcaveFeathering.TabStop = true;
            this.radioButtonConcaveFeathering.UseVisualStyleBackColor = true;
            this.radioButtonConcaveFeathering.CheckedChanged += new System.EventHandler(this.radioButtonFeathering_CheckedChanged);
            // 
            // radioButtonConvexFeathering
            // 
            resources.ApplyResources(this.radioButtonConvexFeathering, "radioButtonConvexFeathering");
            this.radioButtonConvexFeathering.Name = "radioButtonConvexFeathering";
            this.radioButtonConvexFeathering.TabStop = true;
            this.radioButtonConvexFeathering.UseVisualStyleBackColor = true;
            this.radioButtonConvexFeathering.CheckedChanged += new System.EventHandler(this.radioButtonFeathering_CheckedChanged);
            // 
            // radioButtonLinearFeathering
            // 
            resources.ApplyResources(this.radioButtonLinearFeathering, "radioButtonLinearFeathering");
            this.radioButtonLinearFeathering.Name = "radioButtonLinearFeathering";
            this.radioButtonLinearFeathering.TabStop = true;
            this.radioButtonLinearFeathering.UseVisualStyleBackColor = true;
            this.radioButtonLinearFeathering.CheckedChanged += new System.EventHandler(this.radioButtonFeathering_CheckedChanged);
            // 
            // m_ImportExport
            // 
            this.m_ImportExport.Controls.Add(this.m_ExOnlySelectedBlCbx);
            this.m_ImportExport.Controls.Add(this.label18);
            this.m_ImportExport.Controls.Add(this.m_BreaklineExportBtn);
            this.m_ImportExport.Controls.Add(this.label17);
            this.m_ImportExport.Controls.Add(this.m_BreaklineImportBtn);
            resources.ApplyResources(this.m_ImportExport, "m_ImportExport");
            this.m_ImportExport.Name = "m_ImportExport";
            this.m_ImportExport.TabStop = false;
            // 
            // m_ExOnlySelectedBlCbx
            // 
            resources.ApplyResources(this.m_ExOnlySelectedBlCbx, "m_ExOnlySelectedBlCbx");
            this.m_ExOnlySelectedBlCbx.Name = "m_ExOnlySelectedBlCbx";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // m_BreaklineExportBtn
            // 
            this.m_BreaklineExportBtn.ButtonMargin = 2;
            resources.ApplyResources(this.m_BreaklineExportBtn, "m_BreaklineExportBtn");
            this.m_BreaklineExportBtn.ImageList = this.EditImages;
            this.m_BreaklineExportBtn.Name = "m_BreaklineExportBtn";
            this.m_BreaklineExportBtn.UseVisualStyleBackColor = true;
            this.m_BreaklineExportBtn.Click += new System.EventHandler(this.BreaklineExportBtn_Click);
            this.m_BreaklineExportBtn.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_BreaklineExportBtn_DropDownItemClicked);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // m_BreaklineImportBtn
            // 
            this.m_BreaklineImportBtn.ButtonMargin = 2;
            resources.ApplyResources(this.m_BreaklineImportBtn, "m_BreaklineImportBtn");
            this.m_BreaklineImportBtn.Name = "m_BreaklineImportBtn";
            this.m_BreaklineImportBtn.UseVisualStyleBackColor = true;
            this.m_BreaklineImportBtn.Click += new System.EventHandler(this.BreaklineImportBtn_Click);
            this.m_BreaklineImportBtn.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_BreaklineImportBtn_DropDownItemClicked);
            // 
            // errorProviderImages
            // 
            this.errorProviderImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("errorProviderImages.ImageStream")));
            this.errorProviderImages.TransparentColor = System.Drawing.Color.Transparent;
            this.errorProviderImages.Images.SetKeyName(0, "Warning.ico");
            this.errorProviderImages.Images.SetKeyName(1, "Stop.ico");
            this.errorProviderImages.Images.SetKeyName(2, "Hint.ico");
            this.errorProviderImages.Images.SetKeyName(3, "Info.ico");
            // 
            // TEEditCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ImportExport);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.HelpBtnPanel);
            this.Controls.Add(this.m_EditToolsGroupBox);
            this.Controls.Add(this.m_SelectionsGroupBox);
            this.Name = "TEEditCtrl";
            this.m_SelectionsGroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.m_EditToolsGroupBox.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.m_EditOpParamGroupBox.ResumeLayout(false);
            this.m_EditTaskListPanel.ResumeLayout(false);
            this.HelpBtnPanel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.Breaklines.ResumeLayout(false);
            this.Breaklines.PerformLayout();
            this.StreamAnglePanel.ResumeLayout(false);
            this.StreamAnglePanel.PerformLayout();
            this.MaxStreamDistPanel.ResumeLayout(false);
            this.MaxStreamDistPanel.PerformLayout();
            this.MinStreamDistPanel.ResumeLayout(false);
            this.MinStreamDistPanel.PerformLayout();
            this.BufferDistancePanel.ResumeLayout(false);
            this.BufferDistancePanel.PerformLayout();
            this.MaxVertexSpacingPanel.ResumeLayout(false);
            this.MaxVertexSpacingPanel.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.GeomorphicToolPanel.ResumeLayout(false);
            this.InterpDistPanel.ResumeLayout(false);
            this.InterpDistPanel.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelFeatheringBuffer.ResumeLayout(false);
            this.panelFeatheringBuffer.PerformLayout();
            this.groupBoxFeathering.ResumeLayout(false);
            this.groupBoxFeathering.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFeathering)).EndInit();
            this.m_ImportExport.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Member Variables ****************************
        /// <summary>
        /// There is a single provider for all validated boxes, so its Clear() removes error icons
        /// from every control at once, not only from the box that was just checked.
        /// </summary>
        private ErrorProvider m_ErrorProvider;
        #endregion
        #region Public Member Functions ***********************
        /// <summary>
        /// A write-only flag. It also steers SetOperatorEnabledState and SetupImportExportSection,
        /// which read m_isgrid. Assign ExportContour, BreaklineIE and GeomorphicImpCmd first,
        /// because this setter uses the menu items those setters create.
        /// </summary>
        public bool DatasetIsGridded 
        {
            set
            {
                m_isgrid = value;
                // A gridded dataset switches both dropdowns to their non-breakline entries: import
                // to the geomorphic path item and export to the contour item.
                if (m_isgrid)
                {
                    m_BreaklineImportBtn.SelectItem(m_GeomorphicImpItem);
                    m_BreaklineExportBtn.SelectItem(m_ContourExpItem);
                }
                // The breakline items are enabled only for non-gridded data, so setting the flag
                // back to false re-enables them.
                m_BreaklineImpItem.Enabled = !m_isgrid;
                m_BreaklineExpItem.Enabled = !m_isgrid;
            }
        }
        #endregion
        #region Properties ************************************
        /// <summary>
        /// Read-only in effect: the empty setter discards assignments, so the resource title from
        /// the constructor always stands.
        /// </summary>
        public string Title
        {
            get { return m_Title; }
            set {}
        }
        #endregion
        #region ITEEditCtrl Implementation ********************
        /// <summary>
        /// DoCommand returns false without running anything while this is null.
        /// </summary>
        public ILGGMCommandManager CommandManager
        {
            get { return cmdMgr; }
            set {cmdMgr = value;}
        }

        /// <summary>
        /// The command lives only in the button's Tag; the getter casts it back, so there is no
        /// separate field to keep in sync. The setter reads value.Tooltip, so it needs a non-null
        /// command.
        /// </summary>
        public ILGGMCommand SelectAll
        {
            get { return m_btnSelectAll.Tag as ILGGMCommand; }
            set 
            { 
                editCtrlTooltip.SetToolTip(m_btnSelectAll, value.Tooltip);
                m_btnSelectAll.Tag = value; 
            }
        }

        public ILGGMCommand DeselectAll
        {
            get { return m_btnSelectNone.Tag as ILGGMCommand; }
            set 
            { 
                editCtrlTooltip.SetToolTip(m_btnSelectNone, value.Tooltip);
                m_btnSelectNone.Tag = value; 
            }
        }

        public ILGGMCommand FlipAll
        {
            get { return m_btnSelectInvert.Tag as ILGGMCommand; }
            set 
            { 
                editCtrlTooltip.SetToolTip(m_btnSelectInvert, value.Tooltip);
                m_btnSelectInvert.Tag = value; 
            }
        }

        public ILGGMCommand SelectionSettings
        {
            get { return m_SelectionSettingsBtn.Tag as ILGGMCommand; }
            set 
            {
                editCtrlTooltip.SetToolTip(m_SelectionSettingsBtn, value.Tooltip);
                m_SelectionSettingsBtn.Tag = value; 
            }
        }

        public ILGGMCommand EditSettings
        {
            get { return m_EditSettingsBtn.Tag as ILGGMCommand; }
            set 
            {
                editCtrlTooltip.SetToolTip(m_EditSettingsBtn, value.Tooltip);
                m_EditSettingsBtn.Tag = value;
            }
        }

        public ILGGMCommand Undo
        {
            get { return m_UndoBtn.Tag as ILGGMCommand; }
            set
            {
                editCtrlTooltip.SetToolTip(m_UndoBtn, value.Tooltip);
                m_UndoBtn.Tag = value;
            }
        }

        public ILGGMCommand Redo
        {
            get { return m_RedoBtn.Tag as ILGGMCommand; }
            set
            {
                editCtrlTooltip.SetToolTip(m_RedoBtn, value.Tooltip);
                m_RedoBtn.Tag = value;
            }
        }

        /// <summary>
        /// Besides storing the command, this hands the command its button (UIElement), image
        /// indices and highlight color, so the command can restyle the button itself. The color is
        /// copied at assignment time, so set HighlightColor before assigning tool commands.
        /// </summary>
        public ILGGMCommand EditPoint
        {
            get { return m_EditPtBtn.Tag as ILGGMCommand; }
            set 
            {
                editCtrlTooltip.SetToolTip(m_EditPtBtn, value.Tooltip);
                m_EditPtBtn.Tag = value;
                ITECmdUIUpdates cmd = value as ITECmdUIUpdates;
                cmd.ActiveImgIndex = 0;
                cmd.InactiveImgIndex = 0;
                cmd.HighlightColor = m_HighlightButtonColor;
                cmd.UIElement = m_EditPtBtn;
            }
        }

        /// <summary>
        /// Same wiring as EditPoint, but for the delete button. RedrawButtons later calls this
        /// command's Redraw through the same ITECmdUIUpdates interface.
        /// </summary>
        public ILGGMCommand Delete
        {
            get { return m_DeleteBtn.Tag as ILGGMCommand; }
            set
            {
                editCtrlTooltip.SetToolTip(m_DeleteBtn, value.Tooltip);
                m_DeleteBtn.Tag = value; 
                ITECmdUIUpdates cmd = value as ITECmdUIUpdates;
                cmd.ActiveImgIndex = 3;
                cmd.InactiveImgIndex = 3;
                cmd.HighlightColor = m_HighlightButtonColor;
                cmd.UIElement = m_DeleteBtn;
            }
        }

        /// <summary>
        /// Wires the select tool like the other tool buttons. Both image indices are 0, the
        /// "select.bmp" slot of SelectionImages.
        /// </summary>
        public ILGGMCommand SelectCmd
        {
            get { return m_SelectElementBtn.Tag as ILGGMCommand; }
            set
            {
                editCtrlTooltip.SetToolTip(m_SelectElementBtn, value.Tooltip);
                m_SelectElementBtn.Tag = value;
                ITECmdUIUpdates cmd = value as ITECmdUIUpdates;
                cmd.ActiveImgIndex = 0;
                cmd.InactiveImgIndex = 0;
                cmd.HighlightColor = m_HighlightButtonColor;
                cmd.UIElement = m_SelectElementBtn;
            }
        }

        /// <summary>
        /// Wires the terrain-following check box like the other tool buttons, handing the command
        /// its UI element and highlight color.
        /// </summary>
        public ILGGMCommand TerrainFollowCmd
        {
            get { return m_TerrainFollowBtn.Tag as ILGGMCommand; }
            set
            {
                editCtrlTooltip.SetToolTip(m_TerrainFollowBtn, value.Tooltip);
                m_TerrainFollowBtn.Tag = value;
                ITECmdUIUpdates cmd = value as ITECmdUIUpdates;
                cmd.ActiveImgIndex = 5;
                cmd.InactiveImgIndex = 5;
                cmd.HighlightColor = m_HighlightButtonColor;
                cmd.UIElement = m_TerrainFollowBtn;
            }
        }

        /// <summary>
        /// Uses image index 1, the "SelectAreaTool.bmp" slot of SelectionImages. This command is
        /// also cleared by the select-all and deselect-all handlers.
        /// </summary>
        public ILGGMCommand AreaSelectTool
        {
            get { return m_SelectByAreaBtn.Tag as ILGGMCommand; }
            set
            {
                editCtrlTooltip.SetToolTip(m_SelectByAreaBtn, value.Tooltip);
                m_SelectByAreaBtn.Tag = value;
                ITECmdUIUpdates cmd = value as ITECmdUIUpdates;
                cmd.ActiveImgIndex = 1;
                cmd.InactiveImgIndex = 1;
                cmd.HighlightColor = m_HighlightButtonColor;
                cmd.UIElement = m_SelectByAreaBtn;
            }
        }

        /// <summary>
        /// The breakline tool's command. RedrawButtons reads its Tooltip and Redraw, and the
        /// select-all and deselect-all handlers clear it, so it must be assigned before those run.
        /// </summary>
        public ILGGMCommand BreaklineTool
        {
            get { return m_EditLineBtn.Tag as ILGGMCommand; }
            set
            {
                editCtrlTooltip.SetToolTip(m_EditLineBtn, value.Tooltip);
                m_EditLineBtn.Tag = value;
                ITECmdUIUpdates cmd = value as ITECmdUIUpdates;
                cmd.ActiveImgIndex = 1;
                cmd.InactiveImgIndex = 1;
                cmd.HighlightColor = m_HighlightButtonColor;
                cmd.UIElement = m_EditLineBtn;
            }
        }

        /// <summary>
        /// Wires the geomorphic tool; indices 2 match the "GeomorphicTool.bmp" slot of EditImages.
        /// </summary>
        public ILGGMCommand GeomorphicTool
        {
            get { return m_EditGeomorphicBtn.Tag as ILGGMCommand; }
            set
            {
                editCtrlTooltip.SetToolTip(m_EditGeomorphicBtn, value.Tooltip);
                m_EditGeomorphicBtn.Tag = value;
                ITECmdUIUpdates cmd = value as ITECmdUIUpdates;
                cmd.ActiveImgIndex = 2;
                cmd.InactiveImgIndex = 2;
                cmd.HighlightColor = m_HighlightButtonColor;
                cmd.UIElement = m_EditGeomorphicBtn;
            }
        }

        /// <summary>
        /// Returns null until the setter has run. Each assignment creates and appends a new menu
        /// item, so assigning twice leaves two contour entries in the export dropdown.
        /// </summary>
        public ILGGMCommand ExportContour
        {
            get 
            {
                if (m_ContourExpItem != null)
                {
                    return m_ContourExpItem.Tag as ILGGMCommand;
                }
                return null;
            }
            set
            {
                m_ContourExpItem = new ToolStripMenuItem(TerrainEditorDialogsResources.TEExpContours);
                // Index 7 is the "DisplayContours.bmp" slot of EditImages.
                m_ContourExpItem.ImageIndex = 7;
                m_ContourExpItem.Tag = value;
                m_BreaklineExportBtn.AddItem(m_ContourExpItem);
            }
        }

        /// <summary>
        /// One command object backs both the export and the import breakline items. The Importing
        /// flag set in the click handlers tells the two uses apart. The getter reads it through the
        /// import item.
        /// </summary>
        public ILGGMCommand BreaklineIE
        {
            get 
            {
                if (m_BreaklineImpItem != null)
                {
                    return m_BreaklineImpItem.Tag as ILGGMCommand;
                }
                return null;
            }
            set
            {
                m_BreaklineExpItem = new ToolStripMenuItem(TerrainEditorDialogsResources.TEExpBreaklines);
                m_BreaklineExpItem.ImageIndex = 1;
                m_BreaklineExpItem.Tag = value;
                m_BreaklineExportBtn.AddItem(m_BreaklineExpItem);
                // Makes breakline export and import the default entries of their dropdowns.
                // DatasetIsGridded later overrides this for gridded data.
                m_BreaklineExportBtn.SelectItem(m_BreaklineExpItem);

                m_BreaklineImpItem = new ToolStripMenuItem(TerrainEditorDialogsResources.TEImpBreaklines);
                m_BreaklineImpItem.ImageIndex = 1;
                m_BreaklineImpItem.Tag = value;
                m_BreaklineImportBtn.AddItem(m_BreaklineImpItem);
                m_BreaklineImportBtn.SelectItem(m_BreaklineImpItem);
            }
        }

        /// <summary>
        /// Like BreaklineIE, but it also writes the command straight into the import button's Tag.
        /// That makes it the current import command until another dropdown item is clicked.
        /// </summary>
        public ILGGMCommand GeomorphicImpCmd
        {
            get
            {
                if (m_GeomorphicImpItem != null)
                {
                    return m_GeomorphicImpItem.Tag as ILGGMCommand;
                }
                return null;
            }
            set
            {
                m_GeomorphicImpItem = new ToolStripMenuItem(TerrainEditorDialogsResources.TEImpGeomorphicPath);
                m_GeomorphicImpItem.ImageIndex = 2;
                m_GeomorphicImpItem.Tag = value;
                m_BreaklineImportBtn.AddItem(m_GeomorphicImpItem);
                m_BreaklineImportBtn.Tag = value;
            }
        }

        /// <summary>
        /// The same object is used as an IApplyCmd: m_EditOpComboBox_SelectedIndexChanged hands it
        /// the selected operator and its parameter control.
        /// </summary>
        public ILGGMCommand Apply
        {
            get { return m_ApplyButton.Tag as ILGGMCommand; }
            set 
            {
                editCtrlTooltip.SetToolTip(m_ApplyButton, value.Tooltip);
                m_ApplyButton.Tag = value; 
            }
        }

        /// <summary>
        /// Yields "" when no contour export command is set or when that command does not implement
        /// IImportExportCmd. Otherwise it returns the path the last export dialog assigned.
        /// </summary>
        public string ContourFileName
        {
            get 
            {
                IImportExportCmd expCmd = ExportContour as IImportExportCmd;
                if (expCmd != null)
                    return expCmd.Path;
                return "";
            }
        }

        /// <summary>
        /// Defaults to AliceBlue through the field initializer. Command setters copy the value, so
        /// later changes affect only commands assigned afterwards.
        /// </summary>
        public Color HighlightColor
        {
            get
            {
                return m_HighlightButtonColor;
            }
            set
            {
                m_HighlightButtonColor = value;
            }
        }

        /// <summary>
        /// Convex is tested before concave. When no radio button is checked the getter still
        /// reports linear.
        /// </summary>
        public tdoFeatheringType radioButtonFeatheringType
        {
            get
            {
                if (radioButtonConvexFeathering.Checked)
                    return tdoFeatheringType.tdoFeatheringTypeConvex;
                if (radioButtonConcaveFeathering.Checked)
                    return tdoFeatheringType.tdoFeatheringTypeConcave;
                return tdoFeatheringType.tdoFeatheringTypeLinear;
            }
            set
            {
                // Any other enum value leaves the radio buttons as they are. Setting Checked
                // raises radioButtonFeathering_CheckedChanged, which writes the type back into the
                // settings.
                switch (value)
                {
                    case tdoFeatheringType.tdoFeatheringTypeLinear:
                        radioButtonLinearFeathering.Checked = true;
                        break;
                    case tdoFeatheringType.tdoFeatheringTypeConcave:
                        radioButtonConcaveFeathering.Checked = true;
                        break;
                    case tdoFeatheringType.tdoFeatheringTypeConvex:
                        radioButtonConvexFeathering.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Assigning settings fills all four settings tabs. Each setup method casts to
        /// IEditSettings3 or IEditSettings4, so the object must implement both. Filling the boxes
        /// raises their change handlers, which write the same values straight back.
        /// </summary>
        public IEditSettings TEEditSettings 
        {
            get { return m_EditSettings; }
            set
            {
                m_EditSettings = value;
                SetupGeomorphicEditSection(false);
                SetupPointEditSection(false);
                SetupBreaklineEditSection(false);
                // The feathering setup also re-runs the dataset check, so whichever of
                // TEEditSettings and Dataset is assigned last applies the format rule with both in
                // place.
                SetupFeatheringEditSection(false);
            }
        }

        /// <summary>
        /// Assign through this property rather than the public m_dataset field; only the setter
        /// refreshes the feathering controls.
        /// </summary>
        public ITerrainDataset Dataset
        {
            get { return m_dataset; }
            set 
            {
                m_dataset = value;
                SetupFeatheringForDataset();
            }
        }

        /// <summary>
        /// CheckTextBox and CheckValue also toggle this, so the last validation decides whether
        /// Apply is clickable.
        /// </summary>
        public bool ApplyButtonEnabled
        {
            get
            {
                return m_ApplyButton.Enabled;
            }
            set
            {
                m_ApplyButton.Enabled = value;
            }
        }

        // is the operator "create feathering buffer" available?
        public bool FeatheringOperationEnabled
        {
            // The first operator flagged Feathering decides the result, and it is false when no
            // such operator exists. Every combo item is cast to ITerrainOperatorCmd3, so the list
            // must hold only such commands.
            get
            {
                foreach (ITerrainOperatorCmd cmd in m_EditOpComboBox.Items)
                {
                    if (((ITerrainOperatorCmd3)cmd).Feathering)
                        return ((ILGGMCommand)cmd).Enabled;
                }
                return false;
            }
        }
        #endregion
        #region ITEEditCtrl Event Handlers ********************
        #endregion
        #region DataManagerAPI Event Handlers *****************
        /// <summary>
        /// Commands that are not terrain operators are skipped. Items are shown by their Caption,
        /// although DrawItem paints Caption itself.
        /// </summary>
        public void AddTerrainOperatorCmd(ILGGMCommand cmd)
        {
            ITerrainOperatorCmd terrainOpCmd = cmd as ITerrainOperatorCmd;
            if (terrainOpCmd != null)
            {
                m_EditOpComboBox.Items.Add(terrainOpCmd);
                m_EditOpComboBox.DisplayMember = "Caption";
            }

            // Selecting the first item added raises SelectedIndexChanged, which builds that
            // operator's parameter control and wires the Apply command. Items added later leave
            // the selection alone.
            if (m_EditOpComboBox.Items.Count == 1)
            {
                m_EditOpComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Called after DTMLoaded, DTMClosed and each undo/redo click. When the model does not
        /// implement IEditUndo both buttons end disabled, since both branches overwrite the initial
        /// true values.
        /// </summary>
        void UpdateUndoRedoButtons()
        {
            // default to enable undo and redo buttons
            m_UndoBtn.Enabled = true;
            m_RedoBtn.Enabled = true;

            // if the terrain model has the can undo or redo interface, 
            // allow the model _to_ tell us when to enable the buttons
            IEditUndo undoImpl = m_TerrainModel as IEditUndo;
            if (undoImpl != null)
            {
                // enable the undo button if there are currently commands on the undo stack
                m_UndoBtn.Enabled = undoImpl.CanUndo();
                // enable the redo button if there are currently commands on the redo stack
                m_RedoBtn.Enabled = undoImpl.CanRedo();
            }
            else
            {
                // no undo/redo interface, disable the buttons
                m_UndoBtn.Enabled = false;
                m_RedoBtn.Enabled = false;
            }
        }

        /// <summary>
        /// The only work done when an edit ends is refreshing the undo/redo buttons, since the
        /// stacks may have changed.
        /// </summary>
        private void OnEndEditHandler()
        {
            UpdateUndoRedoButtons();
        }

        /// <summary>
        /// The resolution flag must be stored before the feathering check below, because
        /// OnPolygonSelectionChangedHandler reads m_fullResolution.
        /// </summary>
        private void DataAddedHandler(bool fullres)
        {
            m_fullResolution = fullres;

            foreach (object obj in m_EditOpComboBox.Items) 
            {
                SetOperatorEnabledState(obj as ITerrainOperatorCmd, fullres);
            }

            // enable/disable feathering, depending on selection size
            OnPolygonSelectionChangedHandler();
        }

        /// <summary>
        /// Unlike DataAddedHandler, this takes no account of grid or resolution; every operator and
        /// the Apply button are switched back on.
        /// </summary>
        private void DataUnloadedHandler()
        {
            // gridded datasets are not supported so anableing all applies
            foreach (object obj in m_EditOpComboBox.Items) 
            {
                ((ITerrainOperatorCmd2)obj).Enabled = true;
            }

            // re-enable the Apply button
            m_ApplyButton.Enabled = true;
        }

        /// <summary>
        /// The feathering operator is enabled only at full resolution and when the selection has at
        /// most one contour or feathering is turned off. For example, 2 contours with feathering on
        /// gives false, 2 contours with it off gives true, and any count at low resolution gives
        /// false.
        /// </summary>
        private void OnPolygonSelectionChangedHandler()
        {
            ITerrainSelection2 terrainSelection2 = m_TerrainModel as ITerrainSelection2;

            // A model without ITerrainSelection2 leaves the operator states unchanged.
            if (terrainSelection2 == null)
                return;
            
            int nrContours = ((IComplexPolygon2D)terrainSelection2.GetPointSelectionPolygon()).NumContours;
            IEditSettings4 editSettings4 = TEEditSettings as IEditSettings4;

            // the "create feathering buffer" operator is enabled if ...
            // ... there is at most one contour or feathering is disabled in the settings
            // and ... the datset is high resolution
            bool newEnabled = ((nrContours <= 1 || !editSettings4.EnableFeathering) && m_fullResolution); 

            // has the enabled state of the feathering operator changed?
            if (FeatheringOperationEnabled != newEnabled)
            {
                // ... we have to update it ...
                foreach (object item in m_EditOpComboBox.Items)
                {
                    // Only operators flagged Feathering are touched; the enabled state of the
                    // other operators stays as it was.
                    if (((ITerrainOperatorCmd3)item).Feathering)
                    {
                        ((ITerrainOperatorCmd3)item).Enabled = newEnabled;
                    }
                }
                // ... and, if necessary, its UI ...
                ITerrainOperatorCmd3 op = m_EditOpComboBox.SelectedItem as ITerrainOperatorCmd3;
                // The selected operator's enabled state changed but its index did not, so no
                // SelectedIndexChanged arrives by itself. The handler is called directly, passing
                // the combo because it casts sender. This needs an operator to be selected.
                if (op.Feathering)
                {
                    m_EditOpComboBox_SelectedIndexChanged(m_EditOpComboBox, null);
                }
                // Repaints the list so DrawItem greys or restores the feathering entry.
                m_EditOpComboBox.Invalidate();
            }
        }
        /// <summary>
        /// The order matters: the event sink is removed while m_TerrainModel still points at the
        /// old model, and added once it points at the new one.
        /// </summary>
        public void  InitTerrainOperators(ITerrainModel modl)
        {
            // remove old ITerrainModelEvents sink first 
            RemoveEvents();

            m_TerrainModel = modl;
            
            // create new ITerrainModelEvents sink now 
            AddEvents();
        }    

        /// <summary>
        /// The tests run in order and the first match wins, so an operator that implements several
        /// interfaces gets the earliest listed control. Thin and smooth-and-thin share one control.
        /// Any other operator yields null, leaving the parameter panel empty.
        /// </summary>
        private UserControl GetTerrainOperatorUI(ITerrainOperator op) 
        {
            // NOTE: always cast down to most derived class first and work you way up the chain to base class.
            if (op is ITerrainOpBiasZ) 
            {
                return new TerrainOpBiasZCtrl();
            }
            if (op is ITerrainOpSetFOM) 
            {
                return new TerrainOpSetFOMCtrl();
            }
            if (op is ITerrainAreaOpSurfaceFit) 
            {
                return new TerrainOpSurfaceFitCtrl();
            }
            if (op is ITerrainOpSetConstantZ) 
            {
                return new TerrainOpSetConstantZCtrl();
            }
            if (op is ITerrainOpThinPts) 
            {
                return new TerrainOpThinPtsCtrl();  
            }
            if (op is ITerrainOpSpikeRemoval) 
            {
                return new TerrainOpSpikeRemovalCtrl();            
            }
            if (op is ITerrainOpDeleteBufferPts) 
            {
                return new TerrainOpDeleteBufferPtsCtrl();
            }
            if (op is ITerrainOpSmoothAndThinPts)
            {
                return new TerrainOpThinPtsCtrl();
            }
            if (op is ITerrainOpDensifyPts)
            {
                return new TerrainOpDensifyCtrl();
            }
            return null;
        }
        #endregion
        #region ITerrainModelEvents Interface Event Handlers (through abstract base class) *****
        #endregion        
        #region Additional Member Functions *******************
        /// <summary>
        /// Clearing the box is not flagged as an error: all error icons are removed and Apply is
        /// disabled. Non-numeric text such as "abc" gets the invalid-text message; numeric text
        /// goes on to the range check.
        /// </summary>
        public bool CheckTextBox(TextBox tb, double min, double max) 
        {
            if (tb.Text.Trim().Length == 0) 
            {
                m_ErrorProvider.Clear();
                ApplyButtonEnabled = false;
                return false;
            }

            double d = 0.0;
            try
            {
                // TryParse failure is turned into a FormatException so that a single catch block
                // sets the error icon and message.
                if (!Double.TryParse( tb.Text, out d))
                    throw new FormatException();
            }
            catch (FormatException) 
            {
                m_ErrorProvider.SetIconAlignment(tb, ErrorIconAlignment.MiddleRight);
                m_ErrorProvider.SetIconPadding(tb, 2);
                m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                m_ErrorProvider.SetError(tb, TerrainEditorDialogsResources.TEEditCtrl_Invalid);
                ApplyButtonEnabled = false;
                return false;
            }
            // A parsed value's outcome, including re-enabling Apply, is decided by CheckValue.
            return CheckValue(tb, d, min, max);
        }

        /// <summary>
        /// Both bounds are exclusive. With min 0 and max 100, the values 0 and 100 fail and 50
        /// passes. A value at or below min shows the "greater" message with min; a value at or
        /// above max shows the "lesser" message with max.
        /// </summary>
        public bool CheckValue(Control ctrl, double val, double min, double max) 
        {
            if (val <= min || val >= max) 
            {
                m_ErrorProvider.SetIconAlignment(ctrl, ErrorIconAlignment.MiddleRight);
                m_ErrorProvider.SetIconPadding(ctrl, 2);
                m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                if (val <= min)
                    m_ErrorProvider.SetError(ctrl, String.Format(TerrainEditorDialogsResources.TEEditCtrl_CheckValue_greater, min));
                else
                    m_ErrorProvider.SetError(ctrl, String.Format(TerrainEditorDialogsResources.TEEditCtrl_CheckValue_lesser, max));
                ApplyButtonEnabled = false;
                return false;
            }
            // Success clears the provider for every control, not only ctrl, and switches Apply on.
            ApplyButtonEnabled = true;
            m_ErrorProvider.Clear();
            return true;
        }

        // Sets the highlight color of the 'Select' button
        void m_SelectElementBtn_Redraw()
        {
            // Paints the select button with HighlightColor while its command reports Checked, and
            // with the normal control color otherwise. Nothing happens when no command is
            // assigned.
            const bool isChecked = true;
            if (SelectCmd == null)
                return;

            bool btnState = SelectCmd.Checked;

            if (btnState == !isChecked)
            {
                m_SelectElementBtn.BackColor = SystemColors.Control;
            }
            else if (btnState == isChecked)
            {
                m_SelectElementBtn.BackColor = HighlightColor;
            }
        }

        /// <summary>
        /// Applies the same highlight rule as the select button, driven by the area-select
        /// command's Checked state.
        /// </summary>
        void m_SelectByAreaBtn_Redraw()
        {
            const bool isChecked = true;
            if (AreaSelectTool == null)
                return;

            bool btnState = AreaSelectTool.Checked;

            if (btnState == !isChecked)
            {
                m_SelectByAreaBtn.BackColor = SystemColors.Control;
            }
            else if (btnState == isChecked)
            {
                m_SelectByAreaBtn.BackColor = HighlightColor;
            }
        }

        /// <summary>
        /// Runs the command by name in the "Terrain Editor" group through cmdMgr. It returns false
        /// when the command or manager is missing or the call throws, and true otherwise. Callers
        /// here ignore the result.
        /// </summary>
        private bool DoCommand(ILGGMCommand cmd) 
        {
            if ((cmd == null) || (cmdMgr == null))
                return false;

            bool ret = true;
            
            // The previous cursor is saved and restored after the try/catch, so a failing command
            // does not leave the wait cursor showing.
            Cursor save = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try 
            {
                cmdMgr.DoCommand("Terrain Editor", cmd.Name);
            }
            catch (Exception)
            {
                ret = false;
            }

            Cursor.Current = save;

            return ret;
        }

        /// <summary>
        /// The shared click handler for plain command buttons. The command comes from the sender's
        /// Tag, so rewiring a button only needs a new Tag. A Tag that is not an ILGGMCommand
        /// becomes null and DoCommand does nothing.
        /// </summary>
        private void OnCommandButtonClicked(object sender, System.EventArgs e)
        {
            Control c = sender as Control;
            if (c == null)
                return;

            if (c.Tag != null) 
            {
                ILGGMCommand cmd = c.Tag as ILGGMCommand;
                DoCommand(cmd);
            }
        }

        /// <summary>
        /// Any pending area-select and breakline tool state is cleared before the selection
        /// changes. Both tool commands must be assigned, because their casts are used without a
        /// null check.
        /// </summary>
        private void m_SelectAllBtn_Click(object sender, System.EventArgs e)
        {
            if (SelectAll == null)
                return;

            ITECmdUIUpdates impl = AreaSelectTool as ITECmdUIUpdates;
            impl.Clear();
            impl = BreaklineTool as ITECmdUIUpdates;
            impl.Clear();
            DoCommand(SelectAll);
        }

        /// <summary>
        /// Mirrors select-all: the two tools are cleared first, then the deselect command runs.
        /// </summary>
        private void m_DeselectAllBtn_Click(object sender, System.EventArgs e)
        {
            if (DeselectAll == null)
                return;

            ITECmdUIUpdates impl = AreaSelectTool as ITECmdUIUpdates;
            impl.Clear();
            impl = BreaklineTool as ITECmdUIUpdates;
            impl.Clear();
            DoCommand(DeselectAll);
        }

        /// <summary>
        /// Rules: a gridded dataset disables operators that do not allow grids, and a non-gridded
        /// full-resolution dataset enables all of them; in other cases the current state is kept.
        /// For example, gridded data with AllowGridded true keeps whatever state the operator had.
        /// </summary>
        private void SetOperatorEnabledState(ITerrainOperatorCmd cmd, bool fullres)
        {
            // A null operator (an item that is not an ITerrainOperatorCmd) disables Apply and the
            // parameter panel.
            if (cmd == null) 
            {
                m_ApplyButton.Enabled = false;
                m_EditOpGroupBoxParamPanel.Enabled = false;
                return;
            }
            if (!cmd.AllowGridded && m_isgrid) 
            {
                ((ITerrainOperatorCmd2)cmd).Enabled = false;
            }
            if (!m_isgrid && fullres)
            {
                ((ITerrainOperatorCmd2)cmd).Enabled = true;
            }

            // Only the selected operator drives the Apply button and parameter panel; the states
            // of the others show only through DrawItem.
            if (cmd == m_EditOpComboBox.SelectedItem) 
            {
                 m_ApplyButton.Enabled = ((ILGGMCommand)cmd).Enabled;
                m_EditOpGroupBoxParamPanel.Enabled = ((ILGGMCommand)cmd).Enabled;
            }
            // The repaint lets DrawItem grey out or restore entries whose state just changed.
            m_EditOpComboBox.Invalidate();
        }

        /// <summary>
        /// The old parameter control and all error icons are removed first. For a disabled operator
        /// the panel stays empty, Apply stays off and the Apply command keeps its previous
        /// operator. The handler assumes the selected item is an ITerrainOperatorCmd.
        /// </summary>
        private void m_EditOpComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //remove old operator control from display
            m_EditOpGroupBoxParamPanel.Controls.Clear();
            m_ErrorProvider.Clear();

            ComboBox combo = (ComboBox)sender;
            ITerrainOperatorCmd termCmd = combo.SelectedItem as ITerrainOperatorCmd;
            ITerrainOperator termOp = termCmd.TerrainOperator;
            ILGGMCommand ggmCmd = termCmd as ILGGMCommand;

            m_ApplyButton.Enabled = ggmCmd.Enabled;

            if (ggmCmd.Enabled) 
            {
                // Passing true for resolution here means that on non-gridded data the selected
                // operator is enabled whatever the dataset's resolution.
                SetOperatorEnabledState(termCmd, true);
                m_currentTerrainOpCtrl = this.GetTerrainOperatorUI(termOp);
                if (m_currentTerrainOpCtrl != null) 
                {
                    m_currentTerrainOpCtrl.Parent = this.m_EditOpGroupBoxParamPanel;
                    m_currentTerrainOpCtrl.Dock = DockStyle.Fill;
                }
                ITerrainOpUICtrl impl = m_currentTerrainOpCtrl as ITerrainOpUICtrl;
                if (impl != null)
                {
                    
                    // If pushing the operator's parameters into its control throws, the exception
                    // is dropped and the control is still shown and wired.
                    try
                    {
                        impl.SetTerrainOpParameters(termCmd);
                    }
                    catch (Exception)
                    {
                    }
                }
                // Apply receives both the operator and its control (the control may be null when
                // GetTerrainOperatorUI has none), so the Apply button acts on the current
                // selection.
                if (Apply != null) 
                {
                    IApplyCmd cmd = Apply as IApplyCmd;
                    cmd.OpCmd = termCmd;
                    cmd.OpUiCtrl = impl;
                }
            }
            return;
        }

        /// <summary>
        /// The list is owner-drawn so that disabled operators can still be listed but shown greyed.
        /// A disabled item's text color is one third foreground and two thirds background per
        /// channel; black text on white gives (0 + 2×255) / 3 = 170, a mid grey.
        /// </summary>
        private void m_EditOpComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // The index is -1 when the combo has no selection, and that case draws nothing.
            if (e.Index < 0 || e.Index > cb.Items.Count - 1)
                return;

            ILGGMCommand cmd = cb.Items[e.Index] as ILGGMCommand;
            Color color = e.ForeColor;
            if (!cmd.Enabled)
                color = Color.FromArgb((e.ForeColor.R + (2 * e.BackColor.R)) / 3,
                    (e.ForeColor.G + (2 * e.BackColor.G)) / 3,
                    (e.ForeColor.B + (2 * e.BackColor.B)) / 3);

            e.DrawBackground();
            e.Graphics.DrawString(cmd.Caption, cb.Font, new SolidBrush(color), e.Bounds.X, e.Bounds.Y, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }
        #endregion

        // this function does nothing 
        public void NewSelectionGeometry(IPolygon3D poly)
        {
        }

        /// <summary>
        /// Enables every section, then lets the tool commands restyle their buttons and sets
        /// undo/redo from the loaded model.
        /// </summary>
        public void DTMLoaded()
        {
            SetupSelectionSection(true);
            SetupEditSection(true);
            SetupEditToolsSection(true);
            SetupImportExportSection(true);

            // restore the select/edit buttons to their 'natural' state.
            // (they had the added highlight before to indicate the active mode)
            RedrawButtons();

            UpdateUndoRedoButtons();
        }

        /// <summary>
        /// Disables the sections and closes any open settings dialogs. It then re-enables all
        /// operators through DataUnloadedHandler before redrawing and refreshing undo/redo.
        /// </summary>
        public void DTMClosed()
        {
            SetupSelectionSection(false);
            SetupEditSection(false);
            SetupEditToolsSection(false);
            SetupImportExportSection(false);

            DataUnloadedHandler();

            // ungrey the select/edit buttons as the active edit mode is retained.  
            // The highlight indicates this
            RedrawButtons();

            UpdateUndoRedoButtons();
        }

        /// <summary>
        /// Disabling the section also closes the single shared selection settings dialog if it is
        /// showing.
        /// </summary>
        private void SetupSelectionSection(bool enable)
        {
            SetSelectionImgs(enable);
            m_SelectionsGroupBox.Enabled = enable;
            if (!enable)
            {
                TESelectionSettingsDlg ctrl = TESelectionSettingsDlg.Instance();
                if (ctrl.Visible)
                    ctrl.Close();
            }
        }

        /// <summary>
        /// Disabling the section also closes the single shared edit settings dialog if it is
        /// showing.
        /// </summary>
        private void SetupEditSection(bool enable)
        {
            SetEditImgs(enable);
            m_EditToolsGroupBox.Enabled = enable;
            if (!enable)
            {
                TEEditSettingsDlg ctrl = TEEditSettingsDlg.Instance();
                if (ctrl.Visible)
                    ctrl.Close();
            }
        }

        /// <summary>
        /// The only-selected export option stays off for gridded data even when the section is
        /// enabled.
        /// </summary>
        private void SetupImportExportSection(bool enable)
        {
            m_ImportExport.Enabled = enable;
            bool OnlySelectedEnabled = enable;
            if (m_isgrid)
            {
                OnlySelectedEnabled = false;
            }
            m_ExOnlySelectedBlCbx.Enabled = OnlySelectedEnabled;
        }

        private void SetupEditToolsSection(bool enable)
        {
        }

        /// <summary>
        /// Both states assign the same indices, so the icons themselves do not change with state;
        /// the Enabled state of the group box is what changes.
        /// </summary>
        private void SetSelectionImgs(bool state)
        {
            const bool on = true;
            const bool off = false;

            if (state == off)
            {
                // off/grayed
                m_SelectElementBtn.ImageIndex = 0;
                m_SelectByAreaBtn.ImageIndex = 1;
            }
            else if (state == on)
            {
                // on/colored
                m_SelectElementBtn.ImageIndex = 0;
                m_SelectByAreaBtn.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Indices follow the EditImages keys, for example 4 "UNDO2.BMP", 5 "REDO2.BMP" and 6
        /// "TerrainFollowing.bmp". Both states assign the same values.
        /// </summary>
        private void SetEditImgs(bool state)
        {
            const bool on = true;
            const bool off = false;

            if (state == off)
            {
                m_EditPtBtn.ImageIndex = 0;
                m_EditLineBtn.ImageIndex = 1;
                m_EditGeomorphicBtn.ImageIndex = 2;
                m_DeleteBtn.ImageIndex = 3;
                m_UndoBtn.ImageIndex = 4;
                m_RedoBtn.ImageIndex = 5;
                m_TerrainFollowBtn.ImageIndex = 6;
            }
            else if (state == on)
            {
                m_EditPtBtn.ImageIndex = 0;
                m_EditLineBtn.ImageIndex = 1;
                m_EditGeomorphicBtn.ImageIndex = 2;
                m_DeleteBtn.ImageIndex = 3;
                m_UndoBtn.ImageIndex = 4;
                m_RedoBtn.ImageIndex = 5;
                m_TerrainFollowBtn.ImageIndex = 6;
            }
        }

        /// <summary>
        /// Only the breakline and delete commands are asked to redraw. The breakline button's
        /// tooltip is refreshed from its command, so BreaklineTool must be assigned before this
        /// runs.
        /// </summary>
        private void RedrawButtons()
        {
            // we set the delete button, because we've used the new ecw "ucpanel" hints
            // (and need the commands tooltip/menu)
            ITECmdUIUpdates Impl = BreaklineTool as ITECmdUIUpdates;
            if (Impl != null)
               Impl.Redraw();

            editCtrlTooltip.SetToolTip(this.m_EditLineBtn, BreaklineTool.Tooltip);

            Impl = Delete as ITECmdUIUpdates;
            if (Impl != null)
               Impl.Redraw();
        }

        /// <summary>
        /// Blocks its calling thread until the window closes; the export handler runs it on a
        /// separate thread.
        /// </summary>
        public void ShowProgressWindow()
        {
            progress_window.ShowDialog();
        }

        #region Commands Event Handlers

        // for Geomorphic or breaklines
        private void BreaklineImportBtn_Click(object sender, System.EventArgs e)
        {
            // The button is enabled only while a breakline command exists. The command actually
            // run is chosen later from the button's Tag, which the dropdown handler and
            // GeomorphicImpCmd set.
            if (BreaklineIE == null)
                return;

            Button btn = sender as Button;

            // Only shapefiles can be picked. The dialog title is the button's text, with a fixed
            // fallback when the sender is not a Button.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Shapefile (*.shp)|*.shp";
            if (btn != null)
                dlg.Title = btn.Text;
            else
                dlg.Title = "Import Breaklines"; // neither provided... catch all

            // prompt about unsaved changes (as default)
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Nothing is imported unless the model supports IEdit, so the unsaved-changes
                // prompt below always has a model to save.
                IEdit edit = m_TerrainModel as IEdit;
                if (edit == null)
                    return;

                if (edit != null && edit.IsDirty)
                {
                    // When there are unsaved edits the user may save first. Yes saves and then
                    // clears the undo manager; No imports on top of the unsaved edits.
                    if (MessageBox.Show(TerrainEditorDialogsResources.TEEditCtrl_SaveTerrain, TerrainEditorDialogsResources.TerrainEditorDialogs_AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        edit.SaveEdits();
                        IEditUndo undoImpl = m_TerrainModel as IEditUndo;
                        if (undoImpl != null)
                            undoImpl.ClearUndoMgr(); 
                    }
                }

                // The geomorphic interface is tested first, so a Tag that implements both goes
                // down the geomorphic path.
                IGeomorphicImpCmd imp_geo = btn.Tag as IGeomorphicImpCmd;
                IBreaklineImpExpCmd imp_bl = btn.Tag as IBreaklineImpExpCmd;

                if (imp_geo != null)
                {
                    imp_geo.Path = dlg.FileName;
                    DoCommand(GeomorphicImpCmd);
                }
                else if (imp_bl != null)
                {
                    imp_bl.Path = dlg.FileName;
                    // The breakline command is shared with export, so Importing is set only for
                    // this call and reset afterwards, leaving it false for the next export.
                    imp_bl.Importing = true;
                    DoCommand(BreaklineIE);
                    imp_bl.Importing = false;
                }
            }
        }

        /// <summary>
        /// The current export command comes from the button's Tag, set by the dropdown handler.
        /// Nothing happens when it is missing.
        /// </summary>
        private void BreaklineExportBtn_Click(object sender, System.EventArgs e)
        {
            Button btn = sender as Button;
            ILGGMCommand command = btn.Tag as ILGGMCommand;
            if (command == null)
                return;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Shapefile (*.shp)|*.shp";
            dlg.Title = "Export " + btn.Text;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (command is IImportExportCmd)
                {
                    IImportExportCmd expimp = command as IImportExportCmd;
                    expimp.Path = dlg.FileName;
                    // Marks the shared command as exporting. A new progress window is created for
                    // each export and handed to the command.
                    expimp.Importing = false;

                    this.progress_window = new NORTEZA.Progress.ProgressWindow();
                    expimp.Prog = progress_window;
                }
                if (command is IBreaklineImpExpCmd)
                {
                    IBreaklineImpExpCmd expbl = command as IBreaklineImpExpCmd;
                    // Copies the only-selected option, which the export dropdown shows only while
                    // a breakline command is current.
                    expbl.OnlySelected = m_ExOnlySelectedBlCbx.Checked;

                    progress_window.Text = TerrainEditorDialogsResources.TEEditCtrl_ExportBL;
                }
                else
                {
                    progress_window.Text = TerrainEditorDialogsResources.TEEditCtrl_ExportContour;
                }

                // The progress dialog runs modally on its own thread while the command runs here.
                // It is closed once DoCommand returns, whether or not the command succeeded.
                Thread t = new Thread(new ThreadStart(this.ShowProgressWindow));
                t.Start();
                DoCommand(command);
                progress_window.Close();
            }
        }

        /// <summary>
        /// CheckedChanged fires for the radio button being unchecked as well as the one being
        /// checked, so the command runs in both cases. Only the newly checked button switches the
        /// tab. Tab index 0 is the point settings page.
        /// </summary>
        private void m_EditPtBtn_CheckedChanged(object sender, EventArgs e)
        {
            DoCommand(EditPoint as ILGGMCommand);
            if (m_EditPtBtn.Checked)
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Tab index 1 is the breakline page (tabPage3), because of the order in which pages are
        /// added to tabControl1.
        /// </summary>
        private void m_EditLineBtn_CheckedChanged(object sender, EventArgs e)
        {
            DoCommand(BreaklineTool as ILGGMCommand);
            if (m_EditLineBtn.Checked)
            {
                tabControl1.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Tab index 2 is the geomorphic page (tabPage4).
        /// </summary>
        private void m_EditGeomorphicBtn_CheckedChanged(object sender, EventArgs e)
        {
            DoCommand(GeomorphicTool as ILGGMCommand);
            if (m_EditGeomorphicBtn.Checked)
            {
                tabControl1.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Index 3 is tabPage2, the operator page, so picking the area-select tool brings up the
        /// operator list and Apply button.
        /// </summary>
        private void m_SelectByAreaBtn_CheckedChanged(object sender, EventArgs e)
        {
            DoCommand(AreaSelectTool as ILGGMCommand);
            if (m_SelectByAreaBtn.Checked)
            {
                tabControl1.SelectedIndex = 3;
            }
        }
        #endregion

        #region New Geomorphic Section Member Variables
        private void SetupGeomorphicEditSection(bool enable)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            // c counts the entries added so far and becomes the combo index of the matching
            // setting. The list is cleared first so that repeated calls do not duplicate entries.
            int c = 0;
            GeomorphicToolComboBox.Items.Clear();
            // The combo index is the position among the distinct enum values (the enum spells
            // each value several ways), and GeomorphicToolComboBox_SelectedIndexChanged stores
            // that index straight back as GeomorphicEditType. The round trip only holds while the
            // values run 0, 1, 2… For example, value 3 must sit at index 3.
            foreach (tdoGeomorphicEditType type in System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<tdoGeomorphicEditType>(Enum.GetValues(typeof(tdoGeomorphicEditType)))))
            {
                switch (type)
                {
                    case tdoGeomorphicEditType.tdoEditDeleteEndPoints:
                        GeomorphicToolComboBox.Items.Add(TerrainEditorDialogsResources.GeomorphicToolComboBox_Items0);
                        break;
                    case tdoGeomorphicEditType.tdoEditDeleteVertex:
                        GeomorphicToolComboBox.Items.Add(TerrainEditorDialogsResources.GeomorphicToolComboBox_Items1);
                        break;
                    case tdoGeomorphicEditType.tdoEditDeletePath:
                        GeomorphicToolComboBox.Items.Add(TerrainEditorDialogsResources.GeomorphicToolComboBox_Items2);
                        break;
                    case tdoGeomorphicEditType.tdoEditInsertPath:
                        GeomorphicToolComboBox.Items.Add(TerrainEditorDialogsResources.GeomorphicToolComboBox_Items3);
                        break;
                    case tdoGeomorphicEditType.tdoEditDeleteInMorphicSectionInsertBreakLine:
                        GeomorphicToolComboBox.Items.Add(TerrainEditorDialogsResources.GeomorphicToolComboBox_Items4);
                        break;
                    // Values without a resource caption still get an entry, under their enum name,
                    // so the index sequence has no gaps.
                    default:
                        GeomorphicToolComboBox.Items.Add(type.ToString());
                        break;
                }

                if ((int)type == edSetting3.GeomorphicEditType)
                {
                    GeomorphicToolComboBox.SelectedIndex = c;
                }
                c++;
            }

            // Setting the text raises GeomorphicInterpDistBox_TextChanged, which parses it back
            // into the settings.
            GeomorphicInterpDistBox.Text = edSetting3.GeomorphicInterpDist.ToString();

            
        }

        /// <summary>
        /// The combo index is written as the enum value. This depends on the ordering rule
        /// described where the list is built.
        /// </summary>
        private void GeomorphicToolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            edSetting3.GeomorphicEditType = GeomorphicToolComboBox.SelectedIndex;
        }

        /// <summary>
        /// Unparsable text is ignored, so the setting keeps its last valid value while the user
        /// types.
        /// </summary>
        private void GeomorphicInterpDistBox_TextChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            double temp;
            if (double.TryParse(GeomorphicInterpDistBox.Text, out temp))
            {
                edSetting3.GeomorphicInterpDist = temp;
            }
        }
        #endregion

        #region New Point Edit Section Member Variables
        /// <summary>
        /// Loads the new-point feature code into its box; the TextChanged handler parses it back.
        /// </summary>
        private void SetupPointEditSection(bool enable)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            NewPtFeatureCodeBox.Text = edSetting3.FeatureCodeNewPts.ToString();
        }

        /// <summary>
        /// short.TryParse accepts only whole numbers from -32768 to 32767, so "40000" or "1.5"
        /// leaves the stored code unchanged.
        /// </summary>
        private void NewPtFeatureCodeBox_TextChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            short temp;
            if (short.TryParse(NewPtFeatureCodeBox.Text, out temp))
            {
                edSetting3.FeatureCodeNewPts = temp;
            }
        }
        #endregion

        #region New Breakline Edit Section Member Variables
        /// <summary>
        /// Setting Checked raises the change handlers only when the value actually changes, so the
        /// Enabled states at the end are set explicitly and stay correct when a box already had the
        /// loaded value.
        /// </summary>
        private void SetupBreaklineEditSection(bool enable)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;

            NewBkLineFeatureCodeBox.Text = edSetting3.FeatureCodeNewBkLines.ToString();
            // If the setting is neither HARD nor SOFT, neither radio button is checked.
            HardRadioBtn.Checked = (edSetting3.SHAPE == SHAPE.HARD);
            SoftRadioBtn.Checked = (edSetting3.SHAPE == SHAPE.SOFT);
            ClosedCheckBox.Checked = edSetting3.AddAsClosedBreaklines;

            StreamModeCheckBox.Checked = edSetting3.DigitizeBreaklineInStream;
            MinStreamDistBox.Text = edSetting3.StreamMinDistance.ToString();
            MaxStreamDistBox.Text = edSetting3.StreamMaxDistance.ToString();
            StreamAngleBox.Text = edSetting3.StreamAngle.ToString();

            DensifyCheckBox.Checked = edSetting3.DensifyBreaklines;
            MaxVertexSpacingBox.Text = edSetting3.DensifyMaxVertexSpacing.ToString();

            DeleteAdjacentCheckBox.Checked = edSetting3.DeleteAdjacentVertices;
            BufferDistanceBox.Text = edSetting3.DeleteAdjBufferDistance.ToString();

            MinStreamDistBox.Enabled = StreamModeCheckBox.Checked;
            MaxStreamDistBox.Enabled = StreamModeCheckBox.Checked;
            StreamAngleBox.Enabled = StreamModeCheckBox.Checked;

            MaxVertexSpacingBox.Enabled = DensifyCheckBox.Checked;

            BufferDistanceBox.Enabled = DeleteAdjacentCheckBox.Checked;
        }

        /// <summary>
        /// As with the point code, only text that parses as a short is stored.
        /// </summary>
        private void NewBkLineFeatureCodeBox_TextChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            short temp;
            if (short.TryParse(NewBkLineFeatureCodeBox.Text, out temp))
            {
                edSetting3.FeatureCodeNewBkLines = temp;
            }
        }

        /// <summary>
        /// Writes only when this button becomes checked, so the event raised for the sibling being
        /// unchecked changes nothing.
        /// </summary>
        private void HardRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (HardRadioBtn.Checked)
            {
                IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
                edSetting3.SHAPE = SHAPE.HARD;
            }
        }

        private void SoftRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (SoftRadioBtn.Checked)
            {
                IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
                edSetting3.SHAPE = SHAPE.SOFT;
            }
        }
    
        /// <summary>
        /// Stores whether new breaklines are added as closed; it has no dependent controls.
        /// </summary>
        private void ClosedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            edSetting3.AddAsClosedBreaklines = ClosedCheckBox.Checked;
        }

        /// <summary>
        /// The three stream boxes are enabled together with stream mode, so their values can be
        /// edited only while it is on.
        /// </summary>
        private void StreamModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MinStreamDistBox.Enabled = StreamModeCheckBox.Checked;
            MaxStreamDistBox.Enabled = StreamModeCheckBox.Checked;
            StreamAngleBox.Enabled = StreamModeCheckBox.Checked;
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            edSetting3.DigitizeBreaklineInStream = StreamModeCheckBox.Checked;
        }

        /// <summary>
        /// The distance is parsed as a short, so decimals such as "2.5" are ignored and the
        /// previous value is kept.
        /// </summary>
        private void MinStreamDistBox_TextChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            short temp;
            if (short.TryParse(MinStreamDistBox.Text, out temp))
            {
                edSetting3.StreamMinDistance = temp;
            }
        }

        private void MaxStreamDistBox_TextChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            short temp;
            if (short.TryParse(MaxStreamDistBox.Text, out temp))
            {
                edSetting3.StreamMaxDistance = temp;
            }
        }

        /// <summary>
        /// Same whole-number rule: only short values are stored, so fractional angles are rejected.
        /// </summary>
        private void StreamAngleBox_TextChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            short temp;
            if (short.TryParse(StreamAngleBox.Text, out temp))
            {
                edSetting3.StreamAngle = temp;
            }
        }

        /// <summary>
        /// The spacing box can be edited only while densifying is on; the flag is stored at once.
        /// </summary>
        private void DensifyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            MaxVertexSpacingBox.Enabled = DensifyCheckBox.Checked;
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            edSetting3.DensifyBreaklines = DensifyCheckBox.Checked;
        }

        /// <summary>
        /// Spacing is stored as a short, so fractional spacings are ignored.
        /// </summary>
        private void MaxVertexSpacingBox_TextChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            short temp;
            if (short.TryParse(MaxVertexSpacingBox.Text, out temp))
            {
                edSetting3.DensifyMaxVertexSpacing = temp;
            }
        }

        /// <summary>
        /// The buffer distance box follows this check box, the same pattern as densify.
        /// </summary>
        private void DeleteAdjacentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            BufferDistanceBox.Enabled = DeleteAdjacentCheckBox.Checked;
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            edSetting3.DeleteAdjacentVertices = DeleteAdjacentCheckBox.Checked;
        }

        /// <summary>
        /// Buffer distances are likewise whole numbers in the short range.
        /// </summary>
        private void BufferDistanceBox_TextChanged(object sender, EventArgs e)
        {
            IEditSettings3 edSetting3 = TEEditSettings as IEditSettings3;
            short temp;
            if (short.TryParse(BufferDistanceBox.Text, out temp))
            {
                edSetting3.DeleteAdjBufferDistance = temp;
            }
        }
        #endregion

        /// <summary>
        /// Makes the clicked entry's command the import button's current command, through both its
        /// Tag and its label. BreaklineImportBtn_Click dispatches on that Tag. Entries without a
        /// command are ignored.
        /// </summary>
        private void m_BreaklineImportBtn_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == null)
                return;
            if (e.ClickedItem.Tag == null)
                return;

            ILGGMCommand cmd = e.ClickedItem.Tag as ILGGMCommand;
            if (cmd == null)
                return;

            m_BreaklineImportBtn.Text = e.ClickedItem.Text;
            m_BreaklineImportBtn.Tag = cmd;

            editCtrlTooltip.SetToolTip(m_BreaklineImportBtn, cmd.Tooltip);
        }

        /// <summary>
        /// Like the import dropdown, but it also shows the only-selected check box only while the
        /// chosen command exports breaklines.
        /// </summary>
        private void m_BreaklineExportBtn_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == null)
                return;
            if (e.ClickedItem.Tag == null)
                return;

            ILGGMCommand cmd = e.ClickedItem.Tag as ILGGMCommand;
            if (cmd == null)
                return;

            m_BreaklineExportBtn.Text = e.ClickedItem.Text;
            m_BreaklineExportBtn.Tag = cmd;

            editCtrlTooltip.SetToolTip(m_BreaklineExportBtn, cmd.Tooltip);

            if (cmd is IBreaklineImpExpCmd)
            {
                m_ExOnlySelectedBlCbx.Visible = true;
            }
            else
            {
                m_ExOnlySelectedBlCbx.Visible = false;
            }
        }



		/// <summary>
		/// The stacks change after undo or redo, so the buttons are re-evaluated right after the
		/// command runs.
		/// </summary>
		private void OnUndoRedoButtonClicked(object sender, EventArgs e)
		{
			OnCommandButtonClicked(sender, e);
			UpdateUndoRedoButtons();
		}

        /// <summary>
        /// The dataset check runs first because it may force EnableFeathering off before the type
        /// and distance are loaded. The stored integer type is cast straight to tdoFeatheringType.
        /// </summary>
        private void SetupFeatheringEditSection(bool enable)
        {
            SetupFeatheringForDataset();

            // get feathering settings
            IEditSettings4 edSetting4 = TEEditSettings as IEditSettings4;
            radioButtonFeatheringType = (tdoFeatheringType)edSetting4.FeatheringType;
            textBoxFeatheringDistance.Text = edSetting4.FeatheringDistance.ToString();
        }

        /// <summary>
        /// When no radio button is checked, the type stays 0 and the picture keeps its previous
        /// image, yet 0 is still written to the settings.
        /// </summary>
        private void radioButtonFeathering_CheckedChanged(object sender, EventArgs e)
        {
            // update the UI with an example for the feathering type
            int type = 0;
            Bitmap icon = null;
            if (radioButtonLinearFeathering.Checked)
            {
                icon = SelviZa.TEDialogs.Properties.Resources.Linear;
                type = 1; // corresponds to tdoFeatheringTypeLinear
            }
            if (radioButtonConvexFeathering.Checked)
            {
                icon = SelviZa.TEDialogs.Properties.Resources.Convex;
                type = 2; // corresponds to tdoFeatheringTypeConvex
            }
            if (radioButtonConcaveFeathering.Checked)
            {
                icon = SelviZa.TEDialogs.Properties.Resources.Concave;
                type = 3; // corresponds to tdoFeatheringTypeConcave
            }
            if (icon != null)
                pictureBoxFeathering.Image = icon;
            
            // update the TES
            IEditSettings4 edSetting4 = TEEditSettings as IEditSettings4;
            edSetting4.FeatheringType = type;
        }

        /// <summary>
        /// Enabling feathering enables its sub-controls and re-runs the operator check, since
        /// feathering changes whether multi-contour selections allow the operator.
        /// </summary>
        private void checkBoxEnableFeathering_CheckedChanged(object sender, EventArgs e)
        {
            IEditSettings4 edSetting4 = TEEditSettings as IEditSettings4;
            edSetting4.EnableFeathering = checkBoxEnableFeathering.Checked;
            panelFeatheringBuffer.Enabled = checkBoxEnableFeathering.Checked;
            groupBoxFeathering.Enabled = checkBoxEnableFeathering.Checked;

            // update the enabled state of the feathering operator
            OnPolygonSelectionChangedHandler();
        }

        /// <summary>
        /// A negative or unparsable entry is replaced with its absolute value: "-5" becomes "5",
        /// and "abc" becomes "0" because TryParse sets temp to 0 on failure. The replacement text
        /// is then checked again through the direct call, and setting Text also raises this
        /// handler.
        /// </summary>
        private void textBoxFeatheringDistance_TextChanged(object sender, EventArgs e)
        {
            IEditSettings4 edSetting4 = TEEditSettings as IEditSettings4;
            double temp = 0.0;
            bool fmt = double.TryParse(textBoxFeatheringDistance.Text, out temp);
            
            // abs value
            if (temp < 0 || !fmt)
            {
                this.textBoxFeatheringDistance.Text = Math.Abs(temp).ToString();
                textBoxFeatheringDistance_TextChanged(sender, e);
                return;
            }

            edSetting4.FeatheringDistance = temp;
        }

        /// <summary>
        /// Datasets without IFileSystemFormatData leave the feathering controls as they are.
        /// Otherwise the check box is synced to the setting, and setting Checked raises
        /// checkBoxEnableFeathering_CheckedChanged when the value changes.
        /// </summary>
        private void SetupFeatheringForDataset()
        {
            IFileSystemFormatData fmtDat = m_dataset as IFileSystemFormatData;
            if (fmtDat == null)
                return;

            IEditSettings4 edSetting4 = TEEditSettings as IEditSettings4;
            // A short name equal to "pro" turns feathering off in the settings and locks the check
            // box; any other short name unlocks it.
            if (fmtDat != null && fmtDat.ShortName != null && fmtDat.ShortName.Equals("pro")) {
                edSetting4.EnableFeathering = false;
                checkBoxEnableFeathering.Enabled = false;
            }
            else {
                checkBoxEnableFeathering.Enabled = true;
            }
            bool state = edSetting4.EnableFeathering;
            checkBoxEnableFeathering.Checked = state;
            panelFeatheringBuffer.Enabled = state;
            groupBoxFeathering.Enabled = state;
        }

        #region Member Variables
        /// <summary>
        /// The dropdown menu items are created by the command setters and stay null until those
        /// run; DatasetIsGridded and the getters depend on them.
        /// </summary>
        private ToolStripItem m_BreaklineImpItem;
        private ToolStripItem m_GeomorphicImpItem;
        private ToolStripItem m_BreaklineExpItem;
        private ToolStripItem m_ContourExpItem;

        private System.ComponentModel.IContainer components;
        private GroupBox m_SelectionsGroupBox;
        private RadioButton m_SelectByAreaBtn;
        private RadioButton m_SelectElementBtn;
        private Button m_SelectionSettingsBtn;
        private ImageList SelectionImages;
        private RadioButton m_EditLineBtn;
        private RadioButton m_EditPtBtn;
        private GroupBox m_EditToolsGroupBox;
        private Button m_RedoBtn;
        private Button m_UndoBtn;
        private RadioButton m_DeleteBtn;
        private Button m_EditSettingsBtn;
        private ImageList EditImages;
        private Button m_ApplyButton;
        private GroupBox m_EditOpParamGroupBox;
        private Panel m_EditTaskListPanel;
        private Label m_EditOpLabel;
        private ComboBox m_EditOpComboBox;
        private HelpButton m_HelpButton;
        private Panel m_EditOpGroupBoxParamPanel;
        private string m_Title;
        private ToolTip editCtrlTooltip;
        /// <summary>
        /// The manager through which DoCommand runs every command by name.
        /// </summary>
        private ILGGMCommandManager cmdMgr;
        /// <summary>
        /// Replaced each time an enabled operator is selected; the previous one is dropped when the
        /// parameter panel's controls are cleared.
        /// </summary>
        private UserControl m_currentTerrainOpCtrl;
        private Panel HelpBtnPanel;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// Consulted only through interface casts (IEditUndo, ITerrainSelection2, IEdit), so each
        /// feature turns off when the model lacks that interface.
        /// </summary>
        private ITerrainModel m_TerrainModel;
        private GroupBox m_ImportExport;
        private DropDownButton m_BreaklineImportBtn;
        private bool m_isgrid;
        /// <summary>
        /// Stays false until DataAddedHandler runs, so before that the feathering operator is kept
        /// disabled.
        /// </summary>
        private bool m_fullResolution;

        private DropDownButton m_BreaklineExportBtn;
        private CheckBox m_ExOnlySelectedBlCbx;
        #endregion
        private CheckBox m_TerrainFollowBtn;
        private ImageList errorProviderImages;
        private ImageList imageListDtmType;
        private RadioButton m_EditGeomorphicBtn;
        private Button m_btnSelectInvert;
        private Button m_btnSelectNone;
        private Button m_btnSelectAll;
        private Color m_HighlightButtonColor = Color.AliceBlue;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private GroupBox groupBox1;
        private Label label1;
        private TextBox NewPtFeatureCodeBox;
        private GroupBox Breaklines;
        private Panel StreamAnglePanel;
        private Label label11;
        private TextBox StreamAngleBox;
        private Label label12;
        private Panel MaxStreamDistPanel;
        private Label label9;
        private TextBox MaxStreamDistBox;
        private Label label10;
        private Panel MinStreamDistPanel;
        private Label label7;
        private TextBox MinStreamDistBox;
        private Label label8;
        private CheckBox StreamModeCheckBox;
        private CheckBox ClosedCheckBox;
        private Panel BufferDistancePanel;
        private Label label5;
        private TextBox BufferDistanceBox;
        private Label label6;
        private CheckBox DeleteAdjacentCheckBox;
        private Panel MaxVertexSpacingPanel;
        private Label label4;
        private TextBox MaxVertexSpacingBox;
        private Label label3;
        private CheckBox DensifyCheckBox;
        private RadioButton SoftRadioBtn;
        private RadioButton HardRadioBtn;
        private Label label2;
        private TextBox NewBkLineFeatureCodeBox;
        private Label label16;
        private GroupBox groupBox3;
        private Panel GeomorphicToolPanel;
        private Label label15;
        private ComboBox GeomorphicToolComboBox;
        private Panel InterpDistPanel;
        private Label label13;
        private TextBox GeomorphicInterpDistBox;
        private Label label14;
        private Label label17;
        private Label label18;
        private TabPage tabPage5;
        private CheckBox checkBoxEnableFeathering;
        private GroupBox groupBoxFeathering;
        private RadioButton radioButtonConcaveFeathering;
        private RadioButton radioButtonConvexFeathering;
        private RadioButton radioButtonLinearFeathering;
        private PictureBox pictureBoxFeathering;
        private GroupBox groupBox2;
        private Panel panelFeatheringBuffer;
        private TextBox textBoxFeatheringDistance;
        private Label label21;
        private Label label19;
        private IEditSettings m_EditSettings = null;
        /// <summary>
        /// Writing this field directly skips the feathering refresh done by the Dataset setter.
        /// </summary>
        public ITerrainDataset m_dataset;
        /// <summary>
        /// Created anew for each export whose command implements IImportExportCmd, and closed when
        /// that export's command returns.
        /// </summary>
        private NORTEZA.Progress.ProgressWindow progress_window;
    }
}
