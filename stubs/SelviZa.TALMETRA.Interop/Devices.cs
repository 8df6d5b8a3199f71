// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): motion devices, the device manager
// and the system-mouse trapper. Plain stand-ins: no device is ever found, so the manager never raises
// deviceAdded, DisplayDialog says that there are no devices, and the trapper is never activated. IStorage
// (the device settings file) is opaque here. Written from the callers in 004 and 007; compiled into the
// 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial interface IMotionDevice3D
    {
    }

    public partial interface ISystemMouseDevice
    {
        void setSysMouseTrapper(ISysMouseTrapper trapper);
    }

    /// <summary>The structured storage that device settings are saved to; opaque to its callers.</summary>
    public partial interface IStorage
    {
    }

    public partial interface IDeviceManager
    {
        /// <summary>Lets the user set up the devices.</summary>
        void DisplayDialog();
    }

    [ComImport, Guid("1825B30C-4E61-4E9D-995C-D5D98ACE542F"), CoClass(typeof(DeviceManagerClass))]
    public partial interface DeviceManager
    {
        /// <summary>The point that the devices move.</summary>
        void SetPointManager(PointMgr point);
        void AddOneDeviceEvent(IDeviceEvent deviceEvent);
        void LoadUserSettingsFromStorage(IStorage storage);
        void SaveUserSettingsToStorage(IStorage storage);
        void RemoveAllDevices();
        event IDeviceManagerEvents_deviceAddedEventHandler deviceAdded;
        event IDeviceManagerEvents_deviceRemovedEventHandler deviceRemoved;
        /// <summary>A device event with its tag and command string, at the ground point.</summary>
        event IDeviceManagerEvents_deviceEventOccuredEventHandler deviceEventOccured;
    }

    public class DeviceManagerClass : DeviceManager, IDeviceManager
    {
        private PointMgr m_point;
        private readonly List<IDeviceEvent> m_events = new List<IDeviceEvent>();

        public event IDeviceManagerEvents_deviceAddedEventHandler deviceAdded;
        public event IDeviceManagerEvents_deviceRemovedEventHandler deviceRemoved;
        public event IDeviceManagerEvents_deviceEventOccuredEventHandler deviceEventOccured;

        public void SetPointManager(PointMgr point)
        {
            m_point = point;
        }

        /// <summary>Kept for the devices; with no devices nothing triggers it.</summary>
        public void AddOneDeviceEvent(IDeviceEvent deviceEvent)
        {
            m_events.Add(deviceEvent);
        }

        public void LoadUserSettingsFromStorage(IStorage storage)
        {
        }

        public void SaveUserSettingsToStorage(IStorage storage)
        {
        }

        public void RemoveAllDevices()
        {
        }

        public void DisplayDialog()
        {
            MessageBox.Show("No motion devices are installed. The mouse and the keyboard drive the cursor.",
                "Devices", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    [ComImport, Guid("41243AF1-DAA5-480B-8FE1-B06D0A4A9299"), CoClass(typeof(LGGMDeviceEventClass))]
    public partial interface LGGMDeviceEvent : IDeviceEvent
    {
    }

    /// <summary>A device event definition: a named command string that a device button or timer sends.</summary>
    public class LGGMDeviceEventClass : LGGMDeviceEvent
    {
        public string Category { get; set; }
        public string Tag { get; set; }
        public string Name { get; set; }
        public string CommandString { get; set; }
        public tagdvcEventMode EventMode { get; set; }
        public short Frequency { get; set; }
    }

    public partial interface ISysMouseTrapper
    {
        /// <summary>Binds the trapper to a window (its handle).</summary>
        void Initialize(int hwnd);
        void Activate(out bool activated);
        void Deactivate(out bool deactivated);
        bool isActivated { get; }
    }

    public partial interface ISysMouseTrapper2
    {
        bool RecenterCursor { get; set; }
    }

    public partial interface _SysMouseTrapper
    {
        bool isActivated { get; }
        /// <summary>The mouse position (screen), wheel delta and button states while trapped.</summary>
        void setEventData(int x, int y, int wheel, bool left, bool middle, bool right);
    }

    [ComImport, Guid("11C935E0-B01B-48B1-8A97-756F4E168DC4"), CoClass(typeof(SysMouseTrapperClass))]
    public partial interface SysMouseTrapper : ISysMouseTrapper
    {
    }

    /// <summary>Trapping the system mouse needs a system-mouse device, which never exists here.</summary>
    public class SysMouseTrapperClass : SysMouseTrapper, _SysMouseTrapper, ISysMouseTrapper2
    {
        public bool RecenterCursor { get; set; }

        public bool isActivated
        {
            get { return false; }
        }

        public void Initialize(int hwnd)
        {
        }

        public void Activate(out bool activated)
        {
            activated = false;
        }

        public void Deactivate(out bool deactivated)
        {
            deactivated = true;
        }

        public void setEventData(int x, int y, int wheel, bool left, bool middle, bool right)
        {
        }
    }
}
