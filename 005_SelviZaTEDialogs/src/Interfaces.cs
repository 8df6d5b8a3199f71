/*
 * Declares the contracts for terrain-editor dialogs, controls, a splash screen and terrain
 * operator commands, most of them pinned to a fixed GUID by the Guid attribute for COM interop.
 * Implementations receive settings objects, a view, a command manager or a terrain model through
 * put_ methods and settable properties. Several also expose Show or ShowDialog. Numbered variants
 * do not inherit from their predecessors: each restates the earlier members and adds new ones, so
 * an implementer of a later version must supply the whole list.
 */
using System;
using System.Runtime.InteropServices;


using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Adds the EditSettings property to the members of ITESelectionSettingsDlg. Code holding only
	/// the older interface cannot reach it, because the two are unrelated types.
	/// </summary>
	[Guid("A4A6047B-D336-4546-8C69-066A741C4ECB")]
	public interface ITESelectionSettingsDlg2
	{
		void put_Settings(ISelectionSettings newVal);
		/// <summary>
		/// The current settings come back through the ref argument rather than as a return value,
		/// so the caller must pass an assignable variable.
		/// </summary>
		void get_Settings(ref ISelectionSettings pVal);
		void put_ViewPlex(IViewPlex ViewPlex);
		void Show();
		/// <summary>
		/// The returned DialogResult tells the caller how the modal dialog was closed, for example
		/// OK versus Cancel.
		/// </summary>
		System.Windows.Forms.DialogResult ShowDialog();

        IEditSettings EditSettings
        {
            get;
            set;
        }
	}

	[Guid("B78718AC-3239-4b86-AB9B-95617B66240F")]
	public interface ITESelectionSettingsDlg
	{
		void put_Settings(ISelectionSettings newVal);
		void get_Settings(ref ISelectionSettings pVal);
		void put_ViewPlex(IViewPlex ViewPlex);
		void Show();
		System.Windows.Forms.DialogResult ShowDialog();
	}

	/// <summary>
	/// Same methods as ITEEditSettingsDlg plus the readable and writable IsGridded flag.
	/// </summary>
	[Guid("E485D131-9BAB-449c-8005-DCF6BC1BF1AA")]
	public interface ITEEditSettingsDlg2
	{
		void put_Settings(IEditSettings pSet);
		void get_Settings(ref IEditSettings ppSet);
		void Show();
		System.Windows.Forms.DialogResult ShowDialog();

        bool IsGridded { get; set; }
	}

	[Guid("B942E5D8-6559-45ff-9DF0-8BB3703DA558")]
	public interface ITEEditSettingsDlg
	{
		void put_Settings(IEditSettings pSet);
		void get_Settings(ref IEditSettings ppSet);
		void Show();
		System.Windows.Forms.DialogResult ShowDialog();
	}

	[Guid("41E06323-52AB-467e-A337-2EDEC10DD5C5")]
	public interface ITERenderingSettingsDlg
	{
		void put_Settings(IRenderingSettings settings);
		void put_ViewPlex(IViewPlex vp);
		System.Windows.Forms.DialogResult ShowDialog();
	}


	[Guid("B78F8D75-003B-498d-9295-7B073BEF1DD5")]
	public interface ITERenderingSettingsDlgPyramidSwith
	{
		void SwitchPyramidOption();
	}

	[Guid("a3ac8bb4-454b-4307-8144-1b78a5ba23c9")]
	public interface ITESplashScreenController
	{
		void StartUp();
		void Shutdown();
		void SetText(string msg);
	}

	[Guid("402414B2-4425-454f-85E0-B5A94E9A7003")]
	public interface ITETerrainOperatorsCtrl
	{
		ILGGMCommandManager CommandManager { get; set; }
        ILGGMCommand Apply { get; set; }
        /// <summary>
        /// Write-only: an implementation can be told whether the dataset is gridded, but callers
        /// cannot read the flag back through this interface.
        /// </summary>
        bool DatasetIsGridded { set; }
        void AddTerrainOperatorCmd(ILGGMCommand OperatorCmd);
        void InitTerrainOperators(ITerrainModel modl);
        void NewSelectionGeometry(IPolygon3D poly);
        void DTMLoaded();
        void DTMClosed();
	}

	[Guid("2477CF8F-EAD2-4378-8AFD-D19937DC71C8")]
	public interface ITerrainFollowStatus
	{
		IViewPlex ViewPlex { get; set; }
		void SetElevationBias(double val);
		void EnableTerrainFollowing(bool enable);
        void UnloadDtm();
	}


	[Guid("8F471208-173E-4163-87CB-1E81C247E9FE")]
	public interface ITEPostEditCtrl
	{
		ILGGMCommandManager CommandManager { get; set; }
		ILGGMCommand PostEditorCmd { get; set; }
		ILGGMCommand PostEditorModeCmd { get; set; }
		ILGGMCommand SelectLeftNeighborCmd { get; set; }
		ILGGMCommand SelectRightNeighborCmd { get; set; }
		ILGGMCommand SelectUpNeighborCmd { get; set; }
		ILGGMCommand SelectDownNeighborCmd { get; set; }
		ILGGMCommand SelectLeftUpNeighborCmd { get; set; }
		ILGGMCommand SelectRightUpNeighborCmd { get; set; }
		ILGGMCommand SelectRightDownNeighborCmd { get; set; }
		ILGGMCommand SelectLeftDownNeighborCmd { get; set; }
		IViewPlex VPlex { get; set; }
		ITerrainDataset Dataset { get; set; }
	}

	/// <summary>
	/// Unlike its neighbours, this interface carries no Guid attribute.
	/// </summary>
	public interface ITerrainOpUICtrl
    {
        void GetTerrainOpParameters(ITerrainOperatorCmd pOpCmd);
        void SetTerrainOpParameters(ITerrainOperatorCmd pOpCmd);
    }

    [Guid("5EA56916-3CA6-4ffb-9B16-25243480D943")]
	public interface ITerrainOperatorCmd
	{
		ITerrainOperator TerrainOperator { get; set; }
		ITerrainModel TerrainModel { get; set; }
		IViewPlex ViewPlex { get; set; }
        /// <summary>
        /// RoutingName has only a setter, so the value cannot be read back through this interface.
        /// </summary>
        string RoutingName { set; }
        bool AllowGridded { get; set; }
	}

	/// <summary>
	/// Repeats every member of ITerrainOperatorCmd and adds AllowIfPyramid and the write-only
	/// Enabled. Because there is no inheritance between them, code needing both interfaces must
	/// cast to each one separately.
	/// </summary>
	[Guid("60FF3520-52F0-46a0-B596-0CCBC20FDA01")]
	public interface ITerrainOperatorCmd2
	{
        ITerrainOperator TerrainOperator { get; set; }
		ITerrainModel TerrainModel { get; set; }
		IViewPlex ViewPlex { get; set; }
		string RoutingName { set; }
		bool AllowGridded { get; set; }
        bool AllowIfPyramid { get; set; }
        bool Enabled { set; }
	}

    /// <summary>
    /// Repeats ITerrainOperatorCmd2 and adds the Feathering flag.
    /// </summary>
    [Guid("1F8FDC73-8AF0-4e21-AA10-916175438E1B")]
    public interface ITerrainOperatorCmd3
    {
        ITerrainOperator TerrainOperator { get; set; }
        ITerrainModel TerrainModel { get; set; }
        IViewPlex ViewPlex { get; set; }
        string RoutingName { set; }
        bool AllowGridded { get; set; }
        bool AllowIfPyramid { get; set; }
        bool Enabled { set; }
        bool Feathering { get; set; }
    }
}
