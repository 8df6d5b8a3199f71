/*
 * Defines the menu and shortcut commands for the viewport host, each a ViewplexInternalCommand
 * with a Caption, a Name and an OnClick that works on the shared m_ViewPlexInstance. The mouse
 * mode commands set every viewport's mouse mode, store their own Name in the preferences and
 * update the menu checks. They then run HiddenSyncTool when a zoom or roam tool is current.
 * SwitchToggleModeCmd and the automatic mode command start other commands by passing their Name
 * strings to the command manager, so those names must stay in step. The cursor mode commands
 * change only the selected viewports, while the window commands call MDI layout, viewport manager
 * closing and the docking manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SelviZa.TALMETRA.Interop;



namespace SelviZa.ViewPlexLib {
  /// <summary>
  /// Re-runs whichever mouse toggle mode was last stored. Any stored value other than the manual
  /// command's Name, including null or an empty string, falls through to the automatic mode.
  /// </summary>
  [Guid("f4b25ab8-9aa5-4484-ab41-e9f36071f0af")]
  public class SwitchToggleModeCmd : ViewplexInternalCommand {

    /// <summary>
    /// Of the commands here, only this one overrides Category.
    /// </summary>
    public override string Category { get { return "Hidden"; } }

    public override string Caption {
      get { return "Calls the appropriate toggle mode cmd"; }
    }

    public override string Name {
      get { return "SwitchToggleModeCmd"; }
    }

    public override int Frequency { get { return -1; } }

    public override void OnClick(string token)
    {
        // The literal must equal SetMouseManualToggleModeCmd.Name, which that command writes into
        // toggleMode.LastCmdString; renaming either side silently sends every switch to the
        // automatic mode.
        if (m_ViewPlexInstance.m_preferences.toggleMode.LastCmdString == "MouseManualToggleMode")
            m_ViewPlexInstance._commandManager.DoCommand("Viewplex", "MouseManualToggleMode");
        else
            m_ViewPlexInstance._commandManager.DoCommand("Viewplex", "MouseAutomaticToggleMode");
    }
  }

  /// <summary>
  /// Puts every viewport into MouseCollection mode and asks the mouse trapper to recenter the
  /// cursor.
  /// </summary>
  [Guid("f9de20ff-672e-4d33-b66d-2bbafb9b23dd")]
  public class SetMouseManualToggleModeCmd : ViewplexInternalCommand {
 
    public override string Caption {
      get { return "Manually Toggle System Mouse Cursor"; }
    }

	  public override string Name {
		  get { return "MouseManualToggleMode"; }
	  }

	  public override int Frequency { get {return -1;} }

    public override void OnClick(string token) {

      // Both preferences get the same Name; toggleMode is what SwitchToggleModeCmd reads back
      // later.
      m_ViewPlexInstance.m_preferences.sysMouseMode.LastCmdString = this.Name;
		m_ViewPlexInstance.m_preferences.toggleMode.LastCmdString = this.Name;

		// Covers all viewports of all managers, not just the selected ones. Unlike the automatic
		// mode, CursorMode and AutoRecenter are left as they were.
		foreach( ViewPortManager viewPortManager in m_ViewPlexInstance.m_ViewPortManagers ) {
			IEnumerator ViewportEnum = viewPortManager.GetViewPortEnum();
			while (ViewportEnum.MoveNext()) 
			{
				ViewPort viewPort = (ViewPort)ViewportEnum.Current;
				viewPort.MouseMode = ViewPort.MouseModeType.MouseCollection;
			}
		}

      // Records the chosen mode on the host as well as on each viewport, so the host has a single
      // value to read.
      m_ViewPlexInstance._basicCursorMode = ViewPort.MouseModeType.MouseCollection;

      //check menu entries
      m_ViewPlexInstance.SetMouseModeGUIItems(true, false, false, false, false);
        
      // for Auto-Sync Functionality, Force SyncTool if necessary
      ISysMouseTrapper2 ISMTSync = m_ViewPlexInstance.MouseTrapper as ISysMouseTrapper2;

      // The "as" cast gives null when the trapper does not implement ISysMouseTrapper2, and the
      // recenter setting is then skipped without error.
      if (ISMTSync != null)
        ISMTSync.RecenterCursor = true;

      ILGGMCommandManager mgr = m_ViewPlexInstance.CommandManager;
      ILGGMTool tool = mgr.CurrentTool;


      // The check is by type against the zoom in, zoom out and roam mode commands; any other
      // current tool is left active.
      if (tool is SetMouseZoomInModeCmd || tool is SetMouseZoomOutModeCmd || tool is SetMouseRoamModeCmd) {
        mgr.DoCommand("Hidden", "HiddenSyncTool");
      }

    }
  }

  /// <summary>
  /// Puts every viewport into MouseAutoToggle with a fixed image and no auto recenter, then selects
  /// the moving cursor mode.
  /// </summary>
  [Guid("accf1f2f-2a5e-4e70-ac08-aeb8464eea62")]
  public class SetMouseAutomaticToggleModeCmd : ViewplexInternalCommand {

    public override string Caption {
      get { return "Automatically Toggle System Mouse Cursor"; }
    }

	  public override string Name {
        get { return "MouseAutomaticToggleMode"; }
	  }

	  public override int Frequency { get { return -1; } }
	  
    public override void OnClick(string token) {
		
		// Sets the same CursorMode and AutoRecenter pair that SetMovingCursorModeCmd uses, but
		// here on every viewport rather than only the selected ones.
		foreach( ViewPortManager viewPortManager in m_ViewPlexInstance.m_ViewPortManagers ) {
			IEnumerator ViewportEnum = viewPortManager.GetViewPortEnum();
			while (ViewportEnum.MoveNext()) 
			{
				ViewPort viewPort = (ViewPort) ViewportEnum.Current;
				viewPort.MouseMode = ViewPort.MouseModeType.MouseAutoToggle;
			        viewPort.CursorMode = ViewPort.CollectionMode.FixedImage;
                                viewPort.AutoRecenter = false;
			}
		}

      //store selected Mouse Mode
      m_ViewPlexInstance.m_preferences.sysMouseMode.LastCmdString = this.Name;
		// Same Name in both preferences, matching the manual mode, so SwitchToggleModeCmd can
		// replay this command.
		m_ViewPlexInstance.m_preferences.toggleMode.LastCmdString = this.Name;
        
      m_ViewPlexInstance._basicCursorMode = ViewPort.MouseModeType.MouseAutoToggle;

      //check menu entries
      m_ViewPlexInstance.SetMouseModeGUIItems(false, true, false, false, false);
      // Running SetMovingCursorMode by name also stores cursorMode.LastCmdString and checks the
      // moving cursor menu entry, so the cursor menu agrees with the settings applied above.
      m_ViewPlexInstance._commandManager.DoCommand("Viewplex", "SetMovingCursorMode");
      
      //enable restriction so that you cannot set Move Ground Right or Move Ground Left
      m_ViewPlexInstance.RestrictGroundMoveModes = true;
        
      // The opposite of the manual mode: if the trapper supports ISysMouseTrapper2, recentering is
      // turned off.
      ISysMouseTrapper2 ISMTSync = m_ViewPlexInstance.MouseTrapper as ISysMouseTrapper2;

      if (ISMTSync != null)
        ISMTSync.RecenterCursor = false;

      ILGGMCommandManager mgr = m_ViewPlexInstance.CommandManager;
      ILGGMTool tool = mgr.CurrentTool;

      // Same tool check as the manual mode, so switching either way leaves a zoom or roam tool
      // replaced by HiddenSyncTool.
      if (tool is SetMouseZoomInModeCmd || tool is SetMouseZoomOutModeCmd || tool is SetMouseRoamModeCmd) {
        mgr.DoCommand("Hidden", "HiddenSyncTool");
      }

    }
  }
  
  /// <summary>
  /// The three cursor mode commands differ only in the CursorMode and AutoRecenter pair they set
  /// and in which of the three menu flags is true. This one gives FixedImage with no recenter and
  /// the flags (false, true, false).
  /// </summary>
  [Guid("abeacde0-cf5d-423a-b6e8-4494b83b3ac6")]
  public class SetMovingCursorModeCmd : ViewplexInternalCommand {

    public override string Caption {
      get { return "Moving Cursor/ Fixed Image";}
    }

	  public override string Name {
		  get { return "SetMovingCursorMode"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token)
	  {
      // Only the selected viewports change, and null entries in the selection are skipped.
      foreach (ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts)
      {
        if (vp == null) continue;

        vp.CursorMode = ViewPort.CollectionMode.FixedImage;
        vp.AutoRecenter = false;
      }

      //store selected Cursor Mode
      m_ViewPlexInstance.m_preferences.cursorMode.LastCmdString = this.Name;
        
      //check menu entries
      m_ViewPlexInstance.SetCursorModeGUIItems(false, true, false);
	  }
  }

  /// <summary>
  /// FixedCursor with no recenter; its menu flags are (true, false, false).
  /// </summary>
  [Guid("35951ef9-8f50-40b9-b432-ff40c0e5d41f")]
  public class SetMovingImageModeCmd : ViewplexInternalCommand {

    public override string Caption {
      get { return "Moving Image / Fixed Cursor";}
    }

	  public override string Name {
		  get { return "SetMovingImageMode"; }
	  }
	  

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token)
	  {
      foreach (ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts)
      {
        if (vp == null) continue;

        vp.CursorMode = ViewPort.CollectionMode.FixedCursor;
        vp.AutoRecenter = false;
      }

      //store selection
      m_ViewPlexInstance.m_preferences.cursorMode.LastCmdString = this.Name;

      //check menu entries
      m_ViewPlexInstance.SetCursorModeGUIItems(true, false, false);
	  }
  }

  /// <summary>
  /// FixedImage with AutoRecenter on; its menu flags are (false, false, true).
  /// </summary>
  [Guid("ca55adf3-400b-40e6-862b-59a0caf168b7")]
  public class SetRecenterCursorModeCmd : ViewplexInternalCommand {

    public override string Caption {
      get { return "Recenter Cursor Mode";}
    }

	  public override string Name {
		  get { return "SetRecenterCursorMode"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token) {
      

      foreach (ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts) {
        if (vp == null) continue;

        vp.AutoRecenter = true;
        vp.CursorMode = ViewPort.CollectionMode.FixedImage;
      }

      //store selected Cursor Mode
      m_ViewPlexInstance.m_preferences.cursorMode.LastCmdString = this.Name;
        
      //check menu entries
      m_ViewPlexInstance.SetCursorModeGUIItems(false, false, true);
	  }
  }
  

    /// <summary>
    /// All the toggle logic lives in the host's ToggleMouseTrapper.
    /// </summary>
    [Guid("BD93D886-CC76-47d7-BD19-07455401F3D1")]
    public class ToggleSysMouseCmd : ViewplexInternalCommand
    {
	  
	  public override string Caption {
		  get { return "Toggle System Mouse"; }
	  }
	  
	  public override string Name {
		  get { return "ToggleSysMouse"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token) {
        m_ViewPlexInstance.ToggleMouseTrapper();
	  }
  }
  
  /// <summary>
  /// Each of the three MDI layout commands does nothing when the AllowMDILayout internal preference
  /// is false.
  /// </summary>
  [Guid("da27ac7b-1a33-40c5-bd98-e38dcac645b2")]
  public class MDICascadeCmd : ViewplexInternalCommand {
	  
	  public override string Caption {
		  get { return "Cascade Windows"; }
	  }
	  
	  public override string Name {
		  get { return "CascadeWindows"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token) {
        if (m_ViewPlexInstance.m_preferences.InternalPrefs.AllowMDILayout)
            m_ViewPlexInstance.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
	  }
  }
  
  [Guid("18b168ff-a784-4352-a474-736e9b2c5129")]
  public class MDITileHorizontallyCmd : ViewplexInternalCommand {
	  
	  public override string Caption {
		  get { return "Tile Windows Horizontally"; }
	  }
	  
	  public override string Name {
		  get { return "TileWindowsHorizontally"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token)
	  {
        if (m_ViewPlexInstance.m_preferences.InternalPrefs.AllowMDILayout)
            m_ViewPlexInstance.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
	  }
  }
  
  
  [Guid("3d6f85f2-22b5-4e06-b2d7-3c5b6779737f")]
  public class MDITileVerticallyCmd : ViewplexInternalCommand {
	  
	  public override string Caption {
		  get { return "Tile Windows Vertically"; }
	  }
	  
	  public override string Name {
		  get { return "TileWindowsVertically"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token) {
        if (m_ViewPlexInstance.m_preferences.InternalPrefs.AllowMDILayout)
            m_ViewPlexInstance.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
	  }
  }
  
  
  /// <summary>
  /// Closes the active viewport manager if there is one, then moves the selection to the first
  /// viewport of the first manager still listed.
  /// </summary>
  [Guid("1a1038bf-e2c2-4d6f-b48b-d9d4d76f6404")]
    public class CloseActiveViewPortManagerCmd : ViewplexInternalCommand
    {
	  
	  public override string Caption {
		  get { return "Close Active Window"; }
	  }
	  
	  public override string Name {
		  get { return "CloseActiveViewPortManager";  }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token)
	  {
		// get the active child control
        IViewPortManager viewPortMan = m_ViewPlexInstance.GetActiveViewPortManager();
        if (viewPortMan != null)
            viewPortMan.Close();
        // The selection is cleared even when no manager was active, so stale viewports of a closed
        // window are never kept.
        m_ViewPlexInstance.m_SelectedViewPorts.Clear();

        // With no managers left, nothing is selected. Otherwise index 0 of both lists is used; for
        // example, if two managers remain, the first viewport of the first one becomes selected.
        if (m_ViewPlexInstance.m_ViewPortManagers.Count > 0)
        {
            ViewPortManager vpm = (ViewPortManager)m_ViewPlexInstance.m_ViewPortManagers[0];
            vpm.SelectViewPort(((ViewPort)vpm.m_ViewPorts[0]));
        }
	  }
  }
  
  
  /// <summary>
  /// Clears the selection first, then closes managers one at a time.
  /// </summary>
  [Guid("6E8BCD12-55FA-447f-B92E-8B69D03F5E01")]
  public class CloseAllViewPortManagersCmd : ViewplexInternalCommand {
	  
	  public override string Caption {
		  get { return "Close All Window"; }
	  }
	  
	  public override string Name {
		  get { return "CloseAllViewPortManagers"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick (string token) {
		m_ViewPlexInstance.m_SelectedViewPorts.Clear();
        // It always reads index 0 and stops only when the count reaches zero, so it expects each
        // Close to remove that manager from m_ViewPortManagers.
        while (m_ViewPlexInstance.m_ViewPortManagers.Count > 0)
        {
            ViewPortManager vpm = (ViewPortManager)m_ViewPlexInstance.m_ViewPortManagers[0];
            vpm.Close();
        }
	  }
  }
  
  /// <summary>
  /// Nothing happens when there is no active viewport manager.
  /// </summary>
  [Guid("772F975B-DBCF-4db6-A696-22B4CA31B0C2")]
    public class ToggleFullScreenCmd : ViewplexInternalCommand
    {
	  
	  public override string Caption {
		  get { return "Toggle full screen state"; }
	  }
	  
	  public override string Name {
		  get { return "ToggleFullScreen"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token) {
		// get the active viewport manager
        IViewPortManager viewPortMan = m_ViewPlexInstance.GetActiveViewPortManager();
        if (viewPortMan != null)
            viewPortMan.ToggleFullScreen();
	  }
  }
  
  /// <summary>
  /// Flips the border preference, mirrors it on the panel button, and updates every manager.
  /// </summary>
  [Guid("FCF5F456-F228-4862-8C4A-4D60EADF7972")]
    public class ToggleDrawActiveViewPortBorderCmd : ViewplexInternalCommand
    {
	  
	  public override string Caption {
		  get { return "Toggle draw active viewport border";}
	  }
	  
	  public override string Name {
		  get { return "ToggleDrawActiveViewPortBorder"; }
	  }

	  public override int Frequency {
		  get { return -1; }
	  }

	  public override void OnClick(string token) {
        bool flagDrawActiveVPBorder = m_ViewPlexInstance.m_preferences.drawActiveViewportBorder;
        // Inverts the stored flag: true becomes false and false becomes true. The button at the
        // next line then reads the new value, not the old one.
        m_ViewPlexInstance.m_preferences.drawActiveViewportBorder = (flagDrawActiveVPBorder ? false : true);
        m_ViewPlexInstance.m_ViewPortListViewPanel.ActiveBorderBtn.Pushed = m_ViewPlexInstance.m_preferences.drawActiveViewportBorder;
        // Each manager recomputes its layout before refreshing, so the border is taken into
        // account in the layout as well as in painting.
        foreach (ViewPortManager vpm in m_ViewPlexInstance.m_ViewPortManagers)
        {
            vpm.RecomputeLayout();
            vpm.Refresh();
        }
	  }
  }
  
  /// <summary>
  /// Neither this command nor the two panel commands override Frequency, so they use the base
  /// value.
  /// </summary>
  [Guid("61B75843-B00B-44bd-BE4A-FC66D81236B5")]
    public class RefreshCmd : ViewplexInternalCommand {
	  
	  public RefreshCmd() : base(){}
	  
	  public override string Caption {
		  get { return "Refresh Active ViewPort"; }
	  }
	  
	  public override string Name {
		  get { return "Refresh"; }
	  }
	  
	  public override void OnClick(string token) {
        // Refreshes each viewport in the selection, however many are selected.
        foreach (ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts)
            vp.Refresh();
	  }
  }

    /// <summary>
    /// Hands off to the docking manager to show every docked content.
    /// </summary>
    [Guid("B28ADF42-275D-4273-B21F-8E88D7909E04")]
    public class ShowAllPanelsCmd : ViewplexInternalCommand
    {
        public override void OnClick(string token)
        {
            m_ViewPlexInstance.m_DockingManager.ShowAllContents();
        }

        public override string Caption
        {
            get { return "Show all Panels"; }
        }

        public override string Name
        {
            get { return "ShowAllPanels"; }
        }
    }

    /// <summary>
    /// Hands off to the docking manager to hide every docked content.
    /// </summary>
    [Guid("D81C7397-47F0-4e80-A5C6-B2FDDA7835CD")]
    public class HideAllPanelsCmd : ViewplexInternalCommand
    {
        public override void OnClick(string token)
        {
            m_ViewPlexInstance.m_DockingManager.HideAllContents();
        }

        public override string Caption
        {
            get { return "Hide all Panels"; }
        }

        public override string Name
        {
            get { return "HideAllPanels"; }
        }
    }
}
