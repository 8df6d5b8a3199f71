/*
 * Extends the command base into an ILGGMTool. Derived tools must handle mouse down, move and up,
 * while the keyboard and context-menu handlers default to not consuming the event and the
 * lifecycle hooks are empty. StartTool and FinishTool notify the viewplex so that listeners can
 * cancel the tool.
 */
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TECmds
{
	/// <summary>
	/// Base class for TE tools.
	/// </summary>
	public abstract class TEToolBase : TECmdBase, ILGGMTool
	{
		protected TEToolBase () {}

		//-------------------------------------
		public abstract void OnMouseDown   ( string tag, string command, double x, double y, double z, out bool done );
		public abstract void OnMouseMove   ( double x, double y, double z, out bool done );
		public abstract void OnMouseUp     ( string tag, string command, double x, double y, double z, out bool done );

		//-------------------------------------
		#region Tool

		public virtual LGGMToolCoordinateType CoordinateType { get { return LGGMToolCoordinateType.LGGMToolCoord_Terrain; } }
		public virtual int Cursor { get { return 0; } }
	
		public virtual void Deactivate()
		{
		}

		/// <summary>
		/// Reports done as false so the event is not treated as consumed; tools override this to
		/// handle it.
		/// </summary>
		public virtual void OnContextMenu ( double x, double y, double z, out bool done )
		{
			done=false;
		}

		public virtual void OnKeyDown     ( int keyCode, int shift, out bool done )
		{
			done=false;
		}

		public virtual void OnKeyUp       ( int keyCode, int shift, out bool done )
		{
			done=false;
		}

		public virtual void Refresh       ()
		{ 
		}

		public virtual void EventsStart   ( string token )
		{
		}

		public virtual void EventsEnd     ()
		{
		}

		/// <summary>
		/// Raises the event only when VPlex is the concrete ViewPlex class; otherwise nothing can
		/// cancel and true is returned. A handler that sets cancel makes it return false.
		/// </summary>
		public virtual bool StartTool()
		{
			bool cancel=false;
			SelviZa.ViewPlexLib.ViewPlex vplex = VPlex as SelviZa.ViewPlexLib.ViewPlex;
			if (vplex!=null)
				vplex.RaiseToolStarted(this, ref cancel);

			return !cancel;
		}

		/// <summary>
		/// Same pattern as StartTool, raising RaiseToolFinished instead.
		/// </summary>
		public virtual bool FinishTool()
		{
			bool cancel=false;
			SelviZa.ViewPlexLib.ViewPlex vplex = VPlex as SelviZa.ViewPlexLib.ViewPlex;
			if (vplex!=null)
				vplex.RaiseToolFinished(this, ref cancel);

			return !cancel;
		}

		#endregion
	}
}
