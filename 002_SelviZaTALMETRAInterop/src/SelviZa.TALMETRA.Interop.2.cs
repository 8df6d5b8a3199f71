/*
 * Four sealed sink classes each implement an event interface by forwarding each interface call to
 * a public delegate field with the same parameters, and do nothing when that field is null. Their
 * constructors are internal, so only code in this assembly creates them and then assigns the
 * delegate fields. Each class also carries an integer cookie that starts at zero.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so callers reach the
	/// class only through the interface it implements; FHidden marks the type as hidden in the type
	/// library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IERasterStatus_SinkHelper : IERasterStatus
	{
		public IERasterStatus_UpdateTaskNameEventHandler m_UpdateTaskNameDelegate;
		public IERasterStatus_QueryCancelEventHandler m_QueryCancelDelegate;
		public IERasterStatus_UpdateTaskStatusEventHandler m_UpdateTaskStatusDelegate;
		public IERasterStatus_ResetCancelEventHandler m_ResetCancelDelegate;
		/// <summary>
		/// The constructor sets this to zero, and nothing else in these classes reads or writes it.
		/// </summary>
		public int m_dwCookie;

		public void UpdateTaskName(string taskName)
		{
			if (m_UpdateTaskNameDelegate != null)
			{
				this.m_UpdateTaskNameDelegate(taskName);
			}
		}

		public bool QueryCancel()
		{
			// With no delegate assigned this returns false, so a missing handler never asks for
			// cancellation; otherwise the delegate's result is returned unchanged.
			return this.m_QueryCancelDelegate != null && this.m_QueryCancelDelegate();
		}

		public void UpdateTaskStatus(string status, double progress)
		{
			if (m_UpdateTaskStatusDelegate != null)
			{
				this.m_UpdateTaskStatusDelegate(status, progress);
			}
		}

		public void ResetCancel()
		{
			if (m_ResetCancelDelegate != null)
			{
				this.m_ResetCancelDelegate();
			}
		}

		/// <summary>
		/// Every handler starts null, so each callback does nothing until a delegate is assigned.
		/// </summary>
		internal IERasterStatus_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_UpdateTaskNameDelegate = null;
			this.m_QueryCancelDelegate = null;
			this.m_UpdateTaskStatusDelegate = null;
			this.m_ResetCancelDelegate = null;
		}
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IThumbWheelCtlEvents_SinkHelper : IThumbWheelCtlEvents
	{
		public IThumbWheelCtlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		public int m_dwCookie;

		public void OnValueChanged(double value)
		{
			if (m_OnValueChangedDelegate != null)
			{
				this.m_OnValueChangedDelegate(value);
			}
		}

		internal IThumbWheelCtlEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnValueChangedDelegate = null;
		}
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IEventManagerEvents_SinkHelper : IEventManagerEvents
	{
		public IEventManagerEvents_eventOccuredEventHandler m_eventOccuredDelegate;
		public int m_dwCookie;

		/// <summary>
		/// All five arguments pass to the delegate unchanged and in the same order.
		/// </summary>
		public void eventOccured(ICommandEvent commandEvent, bool flag, double first, double second, double third)
		{
			if (m_eventOccuredDelegate != null)
			{
				this.m_eventOccuredDelegate(commandEvent, flag, first, second, third);
			}
		}

		internal IEventManagerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_eventOccuredDelegate = null;
		}
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IColorCtlEvents_SinkHelper : IColorCtlEvents
	{
		public IColorCtlEvents_InputEventHandler m_InputDelegate;
		public int m_dwCookie;

		public void Input()
		{
			if (m_InputDelegate != null)
			{
				this.m_InputDelegate();
			}
		}

		internal IColorCtlEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_InputDelegate = null;
		}
	}
}
