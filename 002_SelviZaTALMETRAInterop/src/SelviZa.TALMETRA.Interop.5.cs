#pragma warning disable 1591

namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For an IUnknown-based interface, the runtime maps members to vtable slots in declaration
    /// order, so reordering, adding or removing members changes which native function each call
    /// reaches.
    /// </summary>
    [ComImport()]
    [Guid("08300de2-27fd-11d2-aa2f-000000000000")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAcceleratorTable
    {
        [DispId(1610678272)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610678273)]
        SelviZa.TALMETRA.Interop.IAccelerator this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ID is marshalled as a VARIANT. The modifier flags are optional, and C# callers who omit
        /// them pass false, so Add(id, key) registers the key with no Ctrl, Alt or Shift.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Add([In, MarshalAs(UnmanagedType.Struct)] object ID, [In] int Key, [Optional, In] bool bCtrl, [Optional, In] bool bAlt, [Optional, In] bool bShift);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelviZa.TALMETRA.Interop.IArray Find([In, MarshalAs(UnmanagedType.Struct)] object ID);

        /// <summary>
        /// Uses the same key and modifier scheme as Add, again defaulting omitted flags to false.
        /// It returns a single accelerator, whereas Find returns an IArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SelviZa.TALMETRA.Interop.IAccelerator FindByKey([In] int Key, [Optional, In] bool bCtrl, [Optional, In] bool bAlt, [Optional, In] bool bShift);
    }

    /// <summary>
    /// Hidden from type-library browsers and without a class interface, so COM sees the object only
    /// through the event interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IGraphicPipeEvents_SinkHelper : SelviZa.TALMETRA.Interop.IGraphicPipeEvents
    {

        /// <summary>
        /// Public and zeroed by the constructor; nothing else in this class reads or writes it.
        /// </summary>
        public int m_dwCookie;

        public IGraphicPipeEvents_addGraphicsInsideMbrEventHandler m_addGraphicsInsideMbrDelegate;

        public void addGraphicsInsideMbr(double a, double b, double c, double d)
        {
            // The cast to object makes this a plain reference check. With no delegate assigned,
            // the event is dropped without error.
            if ((object)m_addGraphicsInsideMbrDelegate != null)
            {
                m_addGraphicsInsideMbrDelegate(a, b, c, d);
            }
        }

        internal IGraphicPipeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_addGraphicsInsideMbrDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IDeviceMouseEmulationEvents_SinkHelper : SelviZa.TALMETRA.Interop.IDeviceMouseEmulationEvents
    {

        public int m_dwCookie;

        public IDeviceMouseEmulationEvents_OnDeviceButtonUpEventHandler m_OnDeviceButtonUpDelegate;

        public IDeviceMouseEmulationEvents_OnDeviceButtonDownEventHandler m_OnDeviceButtonDownDelegate;

        public IDeviceMouseEmulationEvents_OnDeviceMoveEventHandler m_OnDeviceMoveDelegate;

        /// <summary>
        /// Each of the three callbacks goes only to its own delegate, so a button-up handler never
        /// receives move or button-down events.
        /// </summary>
        public void OnDeviceButtonUp(string a, string b, double c, double d, double e)
        {
            if ((object)m_OnDeviceButtonUpDelegate != null)
            {
                m_OnDeviceButtonUpDelegate(a, b, c, d, e);
            }
        }

        public void OnDeviceButtonDown(string a, string b, double c, double d, double e)
        {
            if ((object)m_OnDeviceButtonDownDelegate != null)
            {
                m_OnDeviceButtonDownDelegate(a, b, c, d, e);
            }
        }

        public void OnDeviceMove(string a, string b, double c, double d, double e)
        {
            if ((object)m_OnDeviceMoveDelegate != null)
            {
                m_OnDeviceMoveDelegate(a, b, c, d, e);
            }
        }

        internal IDeviceMouseEmulationEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnDeviceButtonUpDelegate = null;
            m_OnDeviceButtonDownDelegate = null;
            m_OnDeviceMoveDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IGroundPointManagerEvents_SinkHelper : SelviZa.TALMETRA.Interop.IGroundPointManagerEvents
    {

        public int m_dwCookie;

        public IGroundPointManagerEvents_groundPointUpdateEventHandler m_groundPointUpdateDelegate;

        public void groundPointUpdate(double a, double b, double c, bool d, short e, short f)
        {
            if ((object)m_groundPointUpdateDelegate != null)
            {
                m_groundPointUpdateDelegate(a, b, c, d, e, f);
            }
        }

        internal IGroundPointManagerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_groundPointUpdateDelegate = null;
        }
    }


    /// <summary>
    /// Because aliased members share values, ToString on a value such as 1 may give either name, so
    /// compare values, not names.
    /// </summary>
    public enum AssetDisplayMode
    {
        AM_ALLVIEWPORTS = 0,

        AM_CURRENTVIEWPORT = 1,

        AM_STICKY = 2,

        AM_MANUAL = 3,

        // The project explorer's spellings, with the same values.
        AssetDisplayMode_Pervasive = AM_ALLVIEWPORTS,
        AssetDisplayMode_OneShot = AM_CURRENTVIEWPORT,
        AssetDisplayMode_PersistentSticky = AM_STICKY,
    }

    [Guid("57B0C0FE-967D-11D3-8161-00C04F680FFF")]
    public enum CS_AxisOrientationEnum
    {
        CS_AO_Other = 0,

        /// <summary>
        /// Each member adds one to the previous, giving North 1, South 2, East 3, West 4, Up 5,
        /// Down 6.
        /// </summary>
        CS_AO_North = CS_AO_Other + 1,

        CS_AO_South = CS_AO_North + 1,

        CS_AO_East = CS_AO_South + 1,

        CS_AO_West = CS_AO_East + 1,

        CS_AO_Up = CS_AO_West + 1,

        CS_AO_Down = CS_AO_Up + 1,
    }

    public enum CacheAmountType
    {
        CACHE_AMOUNT_NONE = 0,

        CACHE_AMOUNT_FIXED = 1,

        CACHE_AMOUNT_ALL = 2,

        /// <summary>
        /// An alias for CACHE_AMOUNT_FIXED (value 1) that cannot be told apart from it at run time.
        /// </summary>
        StandardDynamic = CACHE_AMOUNT_FIXED,
    }

    /// <summary>
    /// Numbering starts at 1, so default(CapStyle), which is 0, matches no named member.
    /// </summary>
    public enum CapStyle
    {
        BUTT_CAP = 1,

        ROUND_CAP = 2,

        PROJECTING_CAP = 3,
    }

    public enum HorzJustification
    {
        /// <summary>
        /// Left is 0, so an unset HorzJustification field means left.
        /// </summary>
        HORZ_JUSTIFICATION_LEFT = 0,

        HORZ_JUSTIFICATION_CENTER = 1,

        HORZ_JUSTIFICATION_RIGHT = 2,

        // The ground control point renderer's spelling, with the same value.
        HORZ_JUST_CENTER = HORZ_JUSTIFICATION_CENTER,
    }
}
