/*
 * Defines the command and tool objects that a host calls through the ILGGMCommand and ILGGMTool
 * interop interfaces to drive the image display. Each object keeps a ViewPlex reference that SetVP
 * must set before OnClick or EventsStart runs, since both use it with no null check. Most OnClick
 * bodies either call one ViewPlex method or loop over m_SelectedViewPorts and act on each
 * ViewPort, so an empty selection does nothing. The abstract bases supply defaults for every
 * interface member, so concrete classes override only Caption, Name, OnClick and sometimes
 * Frequency or Category. The three mouse-mode tools do their work in EventsStart, switching every
 * viewport to one mode and recording that choice in the ViewPlex and its preferences.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.ViewPlexLib
{
	public abstract class ViewplexInternalCommand : SelviZa.TALMETRA.Interop.ILGGMCommand
	{
		/// <summary>
		/// Set only by SetVP and shared by every override below; it stays null until SetVP is
		/// called.
		/// </summary>
		protected ViewPlex m_ViewPlexInstance;

		public abstract string Caption { get; }
		public abstract string Name { get; }
		/// <summary>
		/// No command in this file reads the token argument.
		/// </summary>
		public abstract void OnClick (string token);

		/// <summary>
		/// Virtual, so a derived class can take extra action when it is attached to a ViewPlex.
		/// </summary>
		public virtual void SetVP( ViewPlex vp ) { m_ViewPlexInstance = vp; }

		#region Implementation of ILGGMCommand
		
		public virtual int Bitmap { get { return 0; } }
		/// <summary>
		/// Message and Tooltip both return Caption unless overridden, so changing Caption changes
		/// all three strings the host sees.
		/// </summary>
		public virtual string Message { get { return Caption; } }
		public virtual string Category { get { return "Image Display"; } }
		public virtual bool Checked { get { return false; } }
		public virtual bool Enabled { get { return true; } }
		public virtual int HelpContextID { get { return 0; } }
		public virtual string HelpFile { get { return "nofile"; } }
		/// <summary>
		/// Default of -1; some commands below override it with 3 or 5, and others restate -1.
		/// </summary>
		public virtual int Frequency { get { return -1; } }
		public virtual string Tooltip { get { return Caption; } }

		#endregion
	}

	/// <summary>
	/// Adds the ILGGMTool members to the command base. Every input callback sets done to false and
	/// does nothing else, so a tool handles only the events it overrides.
	/// </summary>
	public abstract class ViewplexInternalTool : ViewplexInternalCommand, SelviZa.TALMETRA.Interop.ILGGMTool
	{
		#region Implementation of ILGGMTool

		/// <summary>
		/// default() of an enum is its zero value, whichever member that is.
		/// </summary>
		public virtual SelviZa.TALMETRA.Interop.LGGMToolCoordinateType CoordinateType { get { return default( SelviZa.TALMETRA.Interop.LGGMToolCoordinateType ); } }
		public virtual int Cursor { get { return 0; } }
		public virtual void Deactivate () {}
		public virtual void OnContextMenu (double x, double y, double z, out bool done) { done = false; }
		public virtual void OnKeyDown (int keyCode, int shift, out bool done) { done = false; }
		public virtual void OnKeyUp (int keyCode, int shift, out bool done) { done = false; }
		public virtual void Refresh () {}
		#endregion

		#region Implementation of ILGGMTool

		/// <summary>
		/// Empty by default; the mouse-mode tools below override EventsStart to apply their mode.
		/// </summary>
		public virtual void EventsStart (string token) {}
		public virtual void EventsEnd () {}
		public virtual void OnMouseDown (string tag, string command, double x, double y, double z, out bool done) { done = false; }
		public virtual void OnMouseMove (double x, double y, double z, out bool done) { done = false; }
		public virtual void OnMouseUp (string tag, string command, double x, double y, double z, out bool done) { done = false; }

		#endregion
	}


	#region ViewPort Commands

	/// <summary>
	/// The Guid attribute gives each class a fixed COM class identity, so it should not change once
	/// the class is registered with the host.
	/// </summary>
	[ Guid( "C914BEA4-9D43-47ef-A1F8-527BF04F535D" )]
	public class ToggleNorthUpCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Toggle North-Up"; } }
		public override string Name { get { return "ToggleNorthUp"; } }
		/// <summary>
		/// Acts on the ViewPlex as a whole rather than looping over the selected viewports.
		/// </summary>
		public override void OnClick( string token ) { m_ViewPlexInstance.ToggleNorthUp(); }
	}
	[ Guid( "563D6541-9A9C-4d35-B585-5B722A733085" )]
	public class SelectAllViewportsCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Select All Viewports"; } }
		public override string Name { get { return "SelectAllVP"; } }
		public override void OnClick( string token ) { m_ViewPlexInstance.SelectAllViewports(); }
	}
	[ Guid( "2D44C01A-D20C-4851-9C73-C2FF6D9A38AF" )]
	public class DeselectAllViewportsCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Deselect All Viewports"; } }
		public override string Name { get { return "DeselectAllVP"; } }
		public override void OnClick( string token ) { m_ViewPlexInstance.DeselectAllViewports(); }
	}
	[ Guid( "C81ED74D-27C7-4c83-92CF-9722DDB8C5F9" )]
	public class ZoomIn2XCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Zoom In 2X"; } }
		public override string Name { get { return "ZoomIn2X"; } }
		public override void OnClick( string token )
		{
			// Each selected viewport zooms by its own factor of 2.0, so viewports at different
			// zoom levels keep their ratio to each other.
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.ZoomIn( 2.0 );
		}
	}
	[ Guid( "A5B8778A-0AC9-4e55-B01F-45B1ED1510D7" )]
	public class ZoomOut2XCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Zoom Out 2X"; } }
		public override string Name { get { return "ZoomOut2X"; } }
		public override void OnClick( string token )
		{
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.ZoomOut( 2.0 );
		}
	}
	[ Guid( "89357F4B-914D-4b26-8321-02F8B638B327" )]
	public class ZoomInContinuousCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Zoom In Continuous"; } }
		public override string Name { get { return "ZoomInContinuous"; } }
		/// <summary>
		/// Pairs a higher Frequency with a small 1.05 step, compared with the 2.0 step of the Zoom
		/// In 2X command.
		/// </summary>
		public override int Frequency { get { return 3; } }
		public override void OnClick( string token )
		{
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.ZoomIn( 1.05 );
		}
	}
	[ Guid( "A2F87B43-9F09-4103-BD38-8EDB5DAF193D" )]
	public class ZoomOutContinuousCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Zoom Out Continuous"; } }
		public override string Name { get { return "ZoomOutContinuous"; } }
		public override int Frequency { get { return 3; } }
		public override void OnClick( string token )
		{
			// Mirrors the continuous zoom-in with the same 1.05 factor passed to ZoomOut.
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.ZoomOut( 1.05 );
		}
	}
	[ Guid( "03114F83-B8AE-47ab-BDE9-529C38AA4067" )]
	public class ToggleZoomCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Toggle Last Zoom Level"; } }
		public override string Name { get { return "ToggleZoom"; } }
		public override void OnClick( string token )
		{
			// Each viewport keeps its own previous zoom state, so toggling applies per viewport.
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.ToggleZoom();
		}
	}
	[ Guid( "D5A2BFD0-4FDB-4461-9951-69879A840D72" )]
	public class RecenterCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Recenter Image"; } }
		public override string Name { get { return "RecenterImage"; } }
		public override void OnClick( string token )
		{
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.RecenterImage();
		}
	}
	[ Guid( "F753429A-02A0-4011-A50E-4130D8601E7D" )]
	public class MakePointVisibleCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Make Point Visible"; } }
		public override string Name { get { return "MakePointVisible"; } }
		/// <summary>
		/// Unlike the loops here, this goes through the ViewPlex, whose method name covers all
		/// images rather than only the selected viewports.
		/// </summary>
		public override void OnClick( string token ) { m_ViewPlexInstance.MakeActivePointVisibleInAllImages(); }
	}
	[ Guid( "AD01B1FD-C591-411a-8BB4-99F63376D661" )]
	public class CursorHomeCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Recenter Cursor"; } }
		public override string Name { get { return "RecenterCursor"; } }
		public override void OnClick( string token )
		{
			// Applied to each selected viewport on its own.
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.CursorHome();
		}
	}
	[ Guid( "9E9B25EB-1F12-4b23-958C-0EB1534EFEB6" )]
	public class FitToWindowCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Fit To Window"; } }
		public override string Name { get { return "FitToWindow"; } }
		public override void OnClick( string token )
		{
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
			{
				// Viewports with neither image loaded are skipped, so FitImages is called only
				// when there is at least one image to fit.
				if ( vp.IsLeftImageLoaded || vp.IsRightImageLoaded )
					vp.FitImages();
			}
		}
	}
	[ Guid( "e0deebf6-b901-4ad6-aa85-dd8785a66eea" )]
	public class ResetZoomCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Reset Zoom"; } }
		public override string Name { get { return "ResetZoom"; } }
		public override void OnClick( string token )
		{
			// Sets an absolute zoom of 1.0 instead of a relative step, so the result is the same
			// however far the viewport was zoomed.
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.Zoom = 1.0;
		}
	}

	#region Brightness & Contrast Commands
	[ Guid( "27F2744F-6320-488e-8103-1A49BB0F2FCF" )]
	public class IncreaseBrightnessCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Increase Brightness"; } }
		public override string Name { get { return "IncreaseBrightness"; } }
		/// <summary>
		/// All four brightness and contrast commands use Frequency 5.
		/// </summary>
		public override int Frequency { get { return 5; } }
		public override void OnClick( string token )
		{
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.AdjustBrightnessByIncrement( ViewPort.ImageSelection.Both, 1 );
		}
	}
	[ Guid( "336A2519-29FB-4a47-A1B7-71F04AB56807" )]
	public class DecreaseBrightnessCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Decrease Brightness"; } }
		public override string Name { get { return "DecreaseBrightness"; } }
		public override int Frequency { get { return 5; } }
		public override void OnClick( string token )
		{
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.AdjustBrightnessByIncrement( ViewPort.ImageSelection.Both, -1 );
		}
	}
	[ Guid( "174D95F2-8954-4cf8-8E2D-8D40D527996A" )]
	public class IncreaseContrastCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Increase Contrast"; } }
		public override string Name { get { return "IncreaseContrast"; } }
		public override int Frequency { get { return 5; } }
		public override void OnClick( string token )
		{
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.AdjustContrastByIncrement( ViewPort.ImageSelection.Both, 1 );
		}
	}
	[ Guid( "14366782-2723-4bd7-A91A-B4364FDC2A35" )]
	public class DecreaseContrastCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Decrease Contrast"; } }
		public override string Name { get { return "DecreaseContrast"; } }
		public override int Frequency { get { return 5; } }
		public override void OnClick( string token )
		{
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.AdjustContrastByIncrement( ViewPort.ImageSelection.Both, -1 );
		}
	}
	#endregion

	[ Guid( "BD2D81C3-8F55-4ab1-9518-8ADD9C688833" )]
	public class SnapToGroundCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Snap To Ground"; } }
		public override string Name { get { return "SnapToGround"; } }
		/// <summary>
		/// Delegates to the ViewPlex, not to the selected viewports.
		/// </summary>
		public override void OnClick( string token ) { m_ViewPlexInstance.SnapToGround(); }
	}

	#endregion

	#region Program menu Commands

	[ Guid( "4FCBAAAE-735E-4cf9-8EA8-E680A1CE4D43" )]
	public class CloseViewPlexCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Exit"; } }
		public override string Name { get { return "ExitViewPlex"; } }
		/// <summary>
		/// OnClick has an empty body, so invoking this command changes nothing here.
		/// </summary>
		public override void OnClick( string token ) { }
	}

	#endregion

	#region Device Manager Commands

	[ Guid( "68D1D5E2-C14E-45e3-BEEE-76581D3EBCB0" )]
	public class ShowDeviceManagerDialogCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Device Manager"; } }
		public override string Name { get { return "ShowDeviceManagerDialog"; } }
		public override int Frequency { get { return -1; } }
		/// <summary>
		/// The cast throws InvalidCastException if _deviceManager does not implement
		/// IDeviceManager.
		/// </summary>
		public override void OnClick( string token ) { ((SelviZa.TALMETRA.Interop.IDeviceManager)m_ViewPlexInstance._deviceManager).DisplayDialog(); }
	}

	#endregion

	#region Hard Copy Commands

	[ Guid( "CF760B4D-611A-4f62-B618-3834F671EC37" )]
	public class MoveToDefaultLoadPointCmd : ViewplexInternalCommand
	{
		public override string Caption { get { return "Move To Default Load Point"; } }
		public override string Name { get { return "MoveToDefaultLoadPt"; } }
		public override int Frequency { get { return -1; } }
		public override void OnClick( string token )
		{
			// Each selected viewport moves to its own default load point.
			foreach ( ViewPort vp in m_ViewPlexInstance.m_SelectedViewPorts )
				vp.MoveToDefaultLoadPoint();
		}
	}

	#endregion


	#region New / Misc Commands

	/// <summary>
	/// A tool rather than a plain command: OnClick is empty and the mode change happens in
	/// EventsStart.
	/// </summary>
	[ Guid( "30503e3f-f208-48ba-a68d-58632aae6597" )]
	public class SetMouseZoomInModeCmd : ViewplexInternalTool
	{
		public override string Caption { get { return "Set Cursor to Zoom In Mode"; } }
		public override string Name { get { return "CursorZoomInMode"; } }
		public override int Frequency { get { return -1; } }
		public override void OnClick( string token ) { }

		// For tools only.
		public override void EventsStart( string token )
		{
			// Walks every viewport of every manager, not just the selected ones, so all viewports
			// end up in the same mouse mode.
			foreach ( ViewPortManager vpm in m_ViewPlexInstance.m_ViewPortManagers )
			{
				// GetViewPortEnum returns a non-generic enumerator, so the cast below throws
				// InvalidCastException if an element is not a ViewPort.
				System.Collections.IEnumerator e = vpm.GetViewPortEnum();
				while ( e.MoveNext() )
				{
					ViewPort vp = (ViewPort)e.Current;
					vp.MouseMode = ViewPort.MouseModeType.MouseZoomIn;
				}
			}
			// Stores Name in preferences, so renaming Name changes the value saved there.
			m_ViewPlexInstance.m_preferences.sysMouseMode.LastCmdString = Name;
			m_ViewPlexInstance._basicCursorMode = ViewPort.MouseModeType.MouseZoomIn;
			// The five flags mark which mouse-mode GUI item is set: the third for zoom in here,
			// the fourth for zoom out and the fifth for roam below.
			m_ViewPlexInstance.SetMouseModeGUIItems( false, false, true, false, false );
			// Each of the three mouse-mode tools clears this flag when it starts.
			m_ViewPlexInstance.RestrictGroundMoveModes = false;
		}

		/// <summary>
		/// Nothing is undone when the tool ends, so the mode stays until another tool's EventsStart
		/// replaces it.
		/// </summary>
		public override void EventsEnd() { }
	}

	[ Guid( "1c19982f-9e25-42b1-95c3-deaa4ec8588d" )]
	public class SetMouseZoomOutModeCmd : ViewplexInternalTool
	{
		public override string Caption { get { return "Set Cursor to Zoom Out Mode"; } }
		public override string Name { get { return "CursorZoomOutMode"; } }
		public override int Frequency { get { return -1; } }
		public override void OnClick( string token ) { }

		// For tools only.
		public override void EventsStart( string token )
		{
			foreach ( ViewPortManager vpm in m_ViewPlexInstance.m_ViewPortManagers )
			{
				System.Collections.IEnumerator e = vpm.GetViewPortEnum();
				while ( e.MoveNext() )
				{
					ViewPort vp = (ViewPort)e.Current;
					// The same walk over all managers as the zoom-in tool, with MouseZoomOut.
					vp.MouseMode = ViewPort.MouseModeType.MouseZoomOut;
				}
			}
			m_ViewPlexInstance.m_preferences.sysMouseMode.LastCmdString = Name;
			m_ViewPlexInstance._basicCursorMode = ViewPort.MouseModeType.MouseZoomOut;
			// The fourth flag marks the zoom-out item.
			m_ViewPlexInstance.SetMouseModeGUIItems( false, false, false, true, false );
			m_ViewPlexInstance.RestrictGroundMoveModes = false;
		}

		public override void EventsEnd() { }
	}

	[ Guid( "059b5a86-4f84-4b72-8be8-41f6b0ee91f8" )]
	public class SetMouseRoamModeCmd : ViewplexInternalTool
	{
		public override string Caption { get { return "Set Cursor to Roam Mode"; } }
		public override string Name { get { return "CursorRoamMode"; } }
		public override int Frequency { get { return -1; } }
		public override void OnClick( string token ) { }

		// For tools only.
		public override void EventsStart( string token )
		{
			foreach ( ViewPortManager vpm in m_ViewPlexInstance.m_ViewPortManagers )
			{
				System.Collections.IEnumerator e = vpm.GetViewPortEnum();
				while ( e.MoveNext() )
				{
					ViewPort vp = (ViewPort)e.Current;
					// Roam mode is applied to every viewport in the same way.
					vp.MouseMode = ViewPort.MouseModeType.MouseRoam;
				}
			}
			m_ViewPlexInstance.m_preferences.sysMouseMode.LastCmdString = Name;
			m_ViewPlexInstance._basicCursorMode = ViewPort.MouseModeType.MouseRoam;
			// The fifth flag marks the roam item.
			m_ViewPlexInstance.SetMouseModeGUIItems( false, false, false, false, true );
			m_ViewPlexInstance.RestrictGroundMoveModes = false;
		}

		public override void EventsEnd() { }
	}

	[ Guid( "9ce49ba0-3ff5-48eb-9919-4065d789a47e" )]
	public class HiddenTool : ViewplexInternalTool
	{
		public override string Caption { get { return "Does nothing"; } }
		/// <summary>
		/// Every method is empty, so starting or clicking this tool leaves all state unchanged.
		/// </summary>
		public override string Name { get { return "HiddenSyncTool"; } }
		public override int Frequency { get { return -1; } }
		public override void OnClick( string token ) { }

		// For tools only.
		public override void EventsStart( string token ) { }
		public override void EventsEnd() { }
		/// <summary>
		/// Overrides the default "Image Display" category with "Hidden".
		/// </summary>
		public override string Category { get { return "Hidden"; } }
	}

	#endregion
}
