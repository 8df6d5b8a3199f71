/*
 * Adapts a native control's event callbacks to ordinary .NET events on a wrapper control. The
 * event classes are plain holders whose public fields keep the values passed to their constructors
 * unchanged. The multicaster implements the callback interface. For each callback it builds the
 * matching event object and hands it to a Raise method on the parent control, passing the parent
 * as the sender. It keeps no state beyond the parent reference, so callbacks can arrive in any
 * order and each one is forwarded on its own.
 */
using System;
using System.Windows.Forms;

namespace Axpentaview
{
	#region Event classes

	/// <summary>
	/// Every class from here through the left-button-down one has this same shape: two integer
	/// coordinates copied as received, with no range check and no conversion between coordinate
	/// spaces.
	/// </summary>
	public class _IPentaviewCtlEvents_OnMButtonUpEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnMButtonUpEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnMButtonDownEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnMButtonDownEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnMDblClkEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnMDblClkEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnRDblClkEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnRDblClkEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnLDblClkEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnLDblClkEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnRButtonUpEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnRButtonUpEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnRButtonDownEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnRButtonDownEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnMouseMoveEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnMouseMoveEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnLButtonUpEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnLButtonUpEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	public class _IPentaviewCtlEvents_OnLButtonDownEvent {
		public int x; 
		public int y; 
		public _IPentaviewCtlEvents_OnLButtonDownEvent(int x, int y) {
			this.x = x; 
			this.y = y; 
		}
	}


	/// <summary>
	/// Uses doubles, unlike the mouse classes, so ground positions keep their fractional part; the
	/// three values come unchanged from GroundCoordChanged.
	/// </summary>
	public class _IPentaviewCtlEvents_GroundCoordChangedEvent {
		public double x; 
		public double y; 
		public double z; 
		public _IPentaviewCtlEvents_GroundCoordChangedEvent(double x, double y, double z) {
			this.x = x; 
			this.y = y; 
			this.z = z; 
		}
	}


#endregion

	#region Multicaster class

	/// <summary>
	/// Each interface method is virtual, so a subclass can intercept one callback, for example to
	/// filter or transform it, before or instead of forwarding it.
	/// </summary>
	public class AxPentaviewCtlEventMulticaster : SelviZa.TALMETRA.Interop._IPentaviewCtlEvents {
		// The actual class that fires conrol's events:
		AxPentaviewCtl parent;

		#region Constructor
			/// <summary>
			/// The parent passed here is dereferenced by every handler below. If it is null, the
			/// first callback that arrives throws a NullReferenceException rather than failing at
			/// construction.
			/// </summary>
			public AxPentaviewCtlEventMulticaster(AxPentaviewCtl parent) {
			  this.parent = parent;
			}
		#endregion


		#region _IPentaviewCtlEvents Members

		/// <summary>
		/// The mouse-leave callback carries no data, so a plain EventArgs is raised instead of a
		/// dedicated event class.
		/// </summary>
		public virtual void OnMouseLeave(){
			EventArgs e = new EventArgs();
			parent.RaiseOnOnMouseLeave(parent, e);
		}


		/// <summary>
		/// The new scale is wrapped as given; whether it differs from the previous scale is not
		/// checked here.
		/// </summary>
		public virtual void ViewScaleChanged(double newScale)
		{
			_IPentaviewCtlEvents_ViewScaleChangedEvent e = new _IPentaviewCtlEvents_ViewScaleChangedEvent(newScale);
			parent.RaiseOnViewScaleChanged(parent, e);
		}


		/// <summary>
		/// wParam and lParam are forwarded raw; any key code or flags packed into them must be
		/// unpacked by the handler that receives the event.
		/// </summary>
		public virtual void OnKeyDown(int wParam, int lParam){
			_IPentaviewCtlEvents_OnKeyDownEvent e = new _IPentaviewCtlEvents_OnKeyDownEvent(wParam, lParam);
			parent.RaiseOnOnKeyDown(parent, e);
		}


		public virtual void OnKeyUp(int wParam, int lParam){
			_IPentaviewCtlEvents_OnKeyUpEvent e = new _IPentaviewCtlEvents_OnKeyUpEvent(wParam, lParam);
			parent.RaiseOnOnKeyUp(parent, e);
		}


		/// <summary>
		/// The button handlers from here on follow one pattern: build the event object from x and
		/// y, then call the parent's matching Raise method synchronously on the thread that
		/// delivered the callback.
		/// </summary>
		public virtual void OnMButtonUp(int x, int y){
			_IPentaviewCtlEvents_OnMButtonUpEvent e = new _IPentaviewCtlEvents_OnMButtonUpEvent(x, y);
			parent.RaiseOnOnMButtonUp(parent, e);
		}


		public virtual void OnMButtonDown(int x, int y){
			_IPentaviewCtlEvents_OnMButtonDownEvent e = new _IPentaviewCtlEvents_OnMButtonDownEvent(x, y);
			parent.RaiseOnOnMButtonDown(parent, e);
		}


		public virtual void OnMDblClk(int x, int y){
			_IPentaviewCtlEvents_OnMDblClkEvent e = new _IPentaviewCtlEvents_OnMDblClkEvent(x, y);
			parent.RaiseOnOnMDblClk(parent, e);
		}


		public virtual void OnRDblClk(int x, int y){
			_IPentaviewCtlEvents_OnRDblClkEvent e = new _IPentaviewCtlEvents_OnRDblClkEvent(x, y);
			parent.RaiseOnOnRDblClk(parent, e);
		}


		public virtual void OnLDblClk(int x, int y){
			_IPentaviewCtlEvents_OnLDblClkEvent e = new _IPentaviewCtlEvents_OnLDblClkEvent(x, y);
			parent.RaiseOnOnLDblClk(parent, e);
		}


		public virtual void OnRButtonUp(int x, int y){
			_IPentaviewCtlEvents_OnRButtonUpEvent e = new _IPentaviewCtlEvents_OnRButtonUpEvent(x, y);
			parent.RaiseOnOnRButtonUp(parent, e);
		}


		public virtual void OnRButtonDown(int x, int y){
			_IPentaviewCtlEvents_OnRButtonDownEvent e = new _IPentaviewCtlEvents_OnRButtonDownEvent(x, y);
			parent.RaiseOnOnRButtonDown(parent, e);
		}


		/// <summary>
		/// As with the key events, the wheel's packed wParam and lParam reach subscribers
		/// undecoded.
		/// </summary>
		public virtual void OnMouseWheel(int wParam, int lParam){
			_IPentaviewCtlEvents_OnMouseWheelEvent e = new _IPentaviewCtlEvents_OnMouseWheelEvent(wParam, lParam);
			parent.RaiseOnOnMouseWheel(parent, e);
		}


		public virtual void OnMouseMove(int x, int y){
			_IPentaviewCtlEvents_OnMouseMoveEvent e = new _IPentaviewCtlEvents_OnMouseMoveEvent(x, y);
			parent.RaiseOnOnMouseMove(parent, e);
		}


		public virtual void OnLButtonUp(int x, int y){
			_IPentaviewCtlEvents_OnLButtonUpEvent e = new _IPentaviewCtlEvents_OnLButtonUpEvent(x, y);
			parent.RaiseOnOnLButtonUp(parent, e);
		}


		public virtual void OnLButtonDown(int x, int y){
			_IPentaviewCtlEvents_OnLButtonDownEvent e = new _IPentaviewCtlEvents_OnLButtonDownEvent(x, y);
			parent.RaiseOnOnLButtonDown(parent, e);
		}


		/// <summary>
		/// All three coordinates are forwarded together in one event object, so a handler sees a
		/// consistent x, y and z for one position.
		/// </summary>
		public virtual void GroundCoordChanged(double x, double y, double z){
			_IPentaviewCtlEvents_GroundCoordChangedEvent e = new _IPentaviewCtlEvents_GroundCoordChangedEvent(x, y, z);
			parent.RaiseOnGroundCoordChanged(parent, e);
		}


		/// <summary>
		/// Even though there are no arguments, an event object is still created so the Raise method
		/// receives its expected argument type.
		/// </summary>
		public virtual void OnAutoToggleOn()
		{
			_IPentaviewCtlEvents_OnAutoToggleOnEvent e = new _IPentaviewCtlEvents_OnAutoToggleOnEvent();
			parent.RaiseOnAutoToggleOn(parent, e);
		}


		/// <summary>
		/// Mirrors OnAutoToggleOn: it builds an argument-free event object and forwards it with the
		/// parent as the sender.
		/// </summary>
		public virtual void OnAutoToggleOff()
		{
			_IPentaviewCtlEvents_OnAutoToggleOffEvent e = new _IPentaviewCtlEvents_OnAutoToggleOffEvent();
			parent.RaiseOnAutoToggleOff(parent, e);
		}

		#endregion
	}

	#endregion
}
