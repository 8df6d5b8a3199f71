/*
 * Sink classes receive event calls through COM event interfaces such as IDvoDisplayCtlEvents and
 * pass each call, with its arguments unchanged, to a delegate held in a public field. An internal
 * constructor creates each helper with a cookie of 0 and null delegates, so only this assembly can
 * build one, and callers then assign the delegate fields. When a delegate field is null, the
 * matching event method returns without doing anything. The classes share no state with each
 * other.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// Summary description for IDvoDisplayCtlEvents_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IDvoDisplayCtlEvents_SinkHelper: IDvoDisplayCtlEvents
	{
		/// <summary>
		/// Starts at 0 and is never changed inside this class; because it is public, it holds
		/// whatever value outside code assigns.
		/// </summary>
		public int m_dwCookie;
		public IDvoDisplayCtlEvents_GroundCoordChangedEventHandler m_GroundCoordChangedDelegate;

		/// <summary>
		/// Only this assembly can create the helper; both fields start empty, so events that arrive
		/// before a delegate is assigned are dropped.
		/// </summary>
		internal IDvoDisplayCtlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_GroundCoordChangedDelegate = null;
		}

		#region IDvoDisplayCtlEvents Members

		public void GroundCoordChanged(double x,double y,double z)
		{
			// Forwards the three ground coordinates in the order x, y, z; with no handler set, the
			// call is ignored.
			if(m_GroundCoordChangedDelegate != null)
				m_GroundCoordChangedDelegate(x,y,z);
		}

		#endregion
	}

	/// <summary>
	/// Summary description for ITinEvents_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITinEvents_SinkHelper: ITinEvents
	{
		public int m_dwCookie;
		public ITinEvents_ClearedEventHandler m_ClearedDelegate;
		public ITinEvents_DataAddedEventHandler m_DataAddedDelegate;
		public ITinEvents_DTMBackupEventEventHandler m_DTMBackupEventDelegate;
 
		/// <summary>
		/// Each of the three delegates starts null and can be set on its own, so a caller may
		/// handle only some of Cleared, DataAdded and DTMBackupEvent.
		/// </summary>
		internal ITinEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ClearedDelegate = null;
			m_DataAddedDelegate = null;
			m_DTMBackupEventDelegate = null;
		}

		#region ITinEvents Members

		public void Cleared()
		{
			if(m_ClearedDelegate != null)
				m_ClearedDelegate();
		}

		public void DataAdded(bool incremental)
		{
			// The incremental flag is passed through as received; this method does not interpret
			// it.
			if(m_DataAddedDelegate != null)
				m_DataAddedDelegate(incremental);

		}

		public void DTMBackupEvent(int eventType)
		{
			// eventType is passed through unchanged; no values are checked here.
			if(m_DTMBackupEventDelegate != null)
				m_DTMBackupEventDelegate(eventType);
		}

		#endregion
	}

	/// <summary>
	/// Summary description for ILGGMPointMovedLinkSignal_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ILGGMPointMovedLinkSignal_SinkHelper: ILGGMPointMovedLinkSignal
	{
		public int m_dwCookie;
		public ILGGMPointMovedLinkSignal_PointMovedLinkSignalEventHandler m_PointMovedLinkSignalDelegate;
 
		internal ILGGMPointMovedLinkSignal_SinkHelper()
		{
			m_dwCookie = 0;
			m_PointMovedLinkSignalDelegate = null;
		}

		#region ILGGMPointMovedLinkSignal Members

		public void PointMovedLinkSignal(PointMgr pdmmPoint)
		{
			// The PointMgr reference goes to the delegate as is, even when it is null.
			if(m_PointMovedLinkSignalDelegate != null)
				m_PointMovedLinkSignalDelegate(pdmmPoint);
		}

		#endregion
	}

	/// <summary>
	/// Summary description for IEditUndoEvents_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IEditUndoEvents_SinkHelper: IEditUndoEvents
	{
		public int m_dwCookie;
		public IEditUndoEvents_EditUndoEventHandler m_EditUndoDelegate;
		public IEditUndoEvents_EditRedoEventHandler m_EditRedoDelegate;

		/// <summary>
		/// Undo and redo use separate delegates, so setting one does not route the other event.
		/// </summary>
		internal IEditUndoEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_EditUndoDelegate = null;
			m_EditRedoDelegate = null;
		}

		#region IEditUndoEvents Members

		public void EditUndo()
		{
			if(m_EditUndoDelegate != null)
				m_EditUndoDelegate();
		}

		public void EditRedo()
		{
			if(m_EditRedoDelegate != null)
				m_EditRedoDelegate();
		}

		#endregion
	}

	/// <summary>
	/// Summary description for ILGGMButtonEvent_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ILGGMButtonEvent_SinkHelper: ILGGMButtonEvent
	{
		public int m_dwCookie;
		public ILGGMButtonEvent_ButtonEventEventHandler m_ButtonEventDelegate;
 
		internal ILGGMButtonEvent_SinkHelper()
		{
			m_dwCookie = 0;
			m_ButtonEventDelegate = null;
		}

		#region ILGGMButtonEvent Members

		public void ButtonEvent(string ButtonName, bool Pressed, bool Grounded, double Easting, double Northing, double Elevation)
		{
			// All six arguments keep their order from the interface call: the name, the pressed
			// and grounded flags, then easting, northing and elevation.
			if(m_ButtonEventDelegate != null)
				m_ButtonEventDelegate(ButtonName,Pressed,Grounded,Easting,Northing,Elevation);
		}

		#endregion
	}

	/// <summary>
	/// Summary description for _IDvoExfrXFormEvents_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IDvoExfrXFormEvents_SinkHelper: _IDvoExfrXFormEvents
	{
		public int m_dwCookie;
		public _IDvoExfrXFormEvents_TransformChangedEventHandler m_TransformChangedDelegate;

		internal _IDvoExfrXFormEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_TransformChangedDelegate = null;
		}

		#region _IDvoExfrXFormEvents Members

		/// <summary>
		/// Takes no arguments, so the handler learns only that the event occurred.
		/// </summary>
		public void TransformChanged()
		{
			if(m_TransformChangedDelegate != null)
				m_TransformChangedDelegate();
		}

		#endregion
	}

	/// <summary>
	/// Summary description for INumberCtlEvents_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class INumberCtlEvents_SinkHelper: INumberCtlEvents
	{
		public int m_dwCookie;
		public INumberCtlEvents_InputEventHandler m_InputDelegate;
		public INumberCtlEvents_DirtiedEventHandler m_DirtiedDelegate;
 
		internal INumberCtlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_InputDelegate = null;
			m_DirtiedDelegate = null;
		}

		#region INumberCtlEvents Members

		public void Input()
		{
			if(m_InputDelegate != null)
				m_InputDelegate();		
		}

		/// <summary>
		/// Input and Dirtied use separate delegates, and each is skipped on its own when it is
		/// null.
		/// </summary>
		public void Dirtied()
		{
			if(m_DirtiedDelegate != null)
				m_DirtiedDelegate();					
		}

		#endregion
	}
}
