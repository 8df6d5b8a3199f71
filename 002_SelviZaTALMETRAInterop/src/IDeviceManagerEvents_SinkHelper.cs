/*
 * Receives device manager notifications through IDeviceManagerEvents and hands each one, with its
 * arguments unchanged, to a delegate stored in a public field. A caller hooks a notification by
 * assigning that field. A notification whose field is null is dropped.
 */
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// ClassInterfaceType.None stops interop from generating a class interface, so the object is
	/// reached only through interfaces it implements. FHidden hides the type in type libraries.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IDeviceManagerEvents_SinkHelper : IDeviceManagerEvents
	{
		public IDeviceManagerEvents_deviceAddedEventHandler m_deviceAddedDelegate;
		public IDeviceManagerEvents_deviceRemovedEventHandler m_deviceRemovedDelegate;
		public IDeviceManagerEvents_deviceEventOccuredEventHandler m_deviceEventOccuredDelegate;
		public int m_dwCookie;
		public void deviceAdded(IMotionDevice3D device)
		{
			if (m_deviceAddedDelegate != null)
			{
				m_deviceAddedDelegate(device);
				return;
			}
		}
		public void deviceRemoved(IMotionDevice3D device)
		{
			if (m_deviceRemovedDelegate != null)
			{
				m_deviceRemovedDelegate(device);
				return;
			}
		}
		public void deviceEventOccured(string deviceName, string eventName, double x, double y, double z)
		{
			if (m_deviceEventOccuredDelegate != null)
			{
				m_deviceEventOccuredDelegate(deviceName, eventName, x, y, z);
				return;
			}
		}
		internal IDeviceManagerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_deviceAddedDelegate = null;
			this.m_deviceRemovedDelegate = null;
			this.m_deviceEventOccuredDelegate = null;
		}
	}
}
