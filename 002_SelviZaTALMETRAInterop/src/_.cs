/*
 * Three sealed sink classes let managed code receive callbacks from COM event interfaces. Each
 * class implements one event interface and holds one public delegate field per interface method.
 * When a method is called, it forwards its arguments unchanged to the matching delegate, or does
 * nothing if that delegate is null. The classes share no state. Instances can only be created
 * inside this assembly, but the delegate fields are public and can be assigned at any time.
 */
namespace SelviZa.TALMETRA.Interop {
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means COM sees no generated class interface, only the implemented
    /// event interface, and FHidden marks the type as hidden in the type library so browsers don't
    /// list it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ILGGMCommandManagerEvents_SinkHelper
        : ILGGMCommandManagerEvents {
        /// <summary>
        /// One delegate per event method. A null field means that event is dropped silently, and a
        /// delegate combined from several handlers runs each of them in order.
        /// </summary>
        public ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler m_BeforeCurrentToolChangeDelegate;
        public ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler m_AfterCurrentToolChangeDelegate;
        public ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler m_BeforeCommandExecuteDelegate;
        public ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler m_AfterCommandExecuteDelegate;
        /// <summary>
        /// Set to 0 in the constructor and not read or written by any method in these classes.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The field is checked for null before Invoke, so an unassigned event does nothing and
        /// raises no NullReferenceException. Any exception a handler throws propagates out of this
        /// method to its caller.
        /// </summary>
        public void BeforeCurrentToolChange(LGGMCommandManager commandManager, ILGGMTool tool) {
            if (m_BeforeCurrentToolChangeDelegate != null) {
                m_BeforeCurrentToolChangeDelegate.Invoke(commandManager, tool);
                return;
            }
        }

        /// <summary>
        /// Before and after notifications use separate fields, so a handler assigned to one does
        /// not receive the other.
        /// </summary>
        public void AfterCurrentToolChange(LGGMCommandManager commandManager, ILGGMTool tool) {
            if (m_AfterCurrentToolChangeDelegate != null) {
                m_AfterCurrentToolChangeDelegate.Invoke(commandManager, tool);
                return;
            }
        }

        /// <summary>
        /// Same forwarding as the tool-change methods, but the second argument is the command
        /// rather than the tool.
        /// </summary>
        public void BeforeCommandExecute(LGGMCommandManager commandManager, ILGGMCommand command) {
            if (m_BeforeCommandExecuteDelegate != null) {
                m_BeforeCommandExecuteDelegate.Invoke(commandManager, command);
                return;
            }
        }

        public void AfterCommandExecute(LGGMCommandManager commandManager, ILGGMCommand command) {
            if (m_AfterCommandExecuteDelegate != null) {
                m_AfterCommandExecuteDelegate.Invoke(commandManager, command);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks. Every delegate starts null and
        /// the cookie starts at 0, so no event reaches managed code until a delegate is assigned.
        /// </summary>
        internal ILGGMCommandManagerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_BeforeCurrentToolChangeDelegate = null;
            this.m_AfterCurrentToolChangeDelegate = null;
            this.m_BeforeCommandExecuteDelegate = null;
            this.m_AfterCommandExecuteDelegate = null;
        }
    }

    /// <summary>
    /// Same pattern as the class above, with a single parameterless event.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IImagePairEvents_SinkHelper
        : IImagePairEvents {
        public IImagePairEvents_EpipolarUpdatedEventHandler m_EpipolarUpdatedDelegate;
        public int m_dwCookie;
        /// <summary>
        /// Carries no data, so the handler learns only that the event fired.
        /// </summary>
        public void EpipolarUpdated() {
            if (m_EpipolarUpdatedDelegate != null) {
                m_EpipolarUpdatedDelegate.Invoke();
                return;
            }
        }

        /// <summary>
        /// The only delegate starts null, so EpipolarUpdated is ignored until a handler is
        /// assigned.
        /// </summary>
        internal IImagePairEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_EpipolarUpdatedDelegate = null;
        }
    }

    /// <summary>
    /// Largest sink: sixteen events covering ground coordinates, mouse buttons, wheel, keys, view
    /// scale and mouse leave, each with its own delegate field.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IDvoStereoCtlEvents_SinkHelper
        : IDvoStereoCtlEvents {
        public IDvoStereoCtlEvents_GroundCoordChangedEventHandler m_GroundCoordChangedDelegate;
        public IDvoStereoCtlEvents_OnLButtonDownEventHandler m_OnLButtonDownDelegate;
        public IDvoStereoCtlEvents_OnLButtonUpEventHandler m_OnLButtonUpDelegate;
        public IDvoStereoCtlEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
        public IDvoStereoCtlEvents_OnMouseWheelEventHandler m_OnMouseWheelDelegate;
        public IDvoStereoCtlEvents_OnRButtonDownEventHandler m_OnRButtonDownDelegate;
        public IDvoStereoCtlEvents_OnRButtonUpEventHandler m_OnRButtonUpDelegate;
        public IDvoStereoCtlEvents_OnLDblClkEventHandler m_OnLDblClkDelegate;
        public IDvoStereoCtlEvents_OnRDblClkEventHandler m_OnRDblClkDelegate;
        public IDvoStereoCtlEvents_OnMDblClkEventHandler m_OnMDblClkDelegate;
        public IDvoStereoCtlEvents_OnMButtonDownEventHandler m_OnMButtonDownDelegate;
        public IDvoStereoCtlEvents_OnMButtonUpEventHandler m_OnMButtonUpDelegate;
        public IDvoStereoCtlEvents_OnKeyUpEventHandler m_OnKeyUpDelegate;
        public IDvoStereoCtlEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
        public IDvoStereoCtlEvents_ViewScaleChangedEventHandler m_ViewScaleChangedDelegate;
        public IDvoStereoCtlEvents_OnMouseLeaveEventHandler m_OnMouseLeaveDelegate;
        public int m_dwCookie;
        /// <summary>
        /// The three doubles are forwarded exactly as received; the sink does no unit conversion or
        /// rounding.
        /// </summary>
        public void GroundCoordChanged(double x, double y, double z) {
            if (m_GroundCoordChangedDelegate != null) {
                m_GroundCoordChangedDelegate.Invoke(x, y, z);
                return;
            }
        }

        /// <summary>
        /// Mouse button and move events pass their two ints straight through, without translating
        /// them between coordinate spaces.
        /// </summary>
        public void OnLButtonDown(int x, int y) {
            if (m_OnLButtonDownDelegate != null) {
                m_OnLButtonDownDelegate.Invoke(x, y);
                return;
            }
        }

        public void OnLButtonUp(int x, int y) {
            if (m_OnLButtonUpDelegate != null) {
                m_OnLButtonUpDelegate.Invoke(x, y);
                return;
            }
        }

        public void OnMouseMove(int x, int y) {
            if (m_OnMouseMoveDelegate != null) {
                m_OnMouseMoveDelegate.Invoke(x, y);
                return;
            }
        }

        /// <summary>
        /// The parameters are named first and second here, unlike the x and y of the button
        /// handlers; both are forwarded in the same order.
        /// </summary>
        public void OnMouseWheel(int first, int second) {
            if (m_OnMouseWheelDelegate != null) {
                m_OnMouseWheelDelegate.Invoke(first, second);
                return;
            }
        }

        public void OnRButtonDown(int x, int y) {
            if (m_OnRButtonDownDelegate != null) {
                m_OnRButtonDownDelegate.Invoke(x, y);
                return;
            }
        }

        public void OnRButtonUp(int x, int y) {
            if (m_OnRButtonUpDelegate != null) {
                m_OnRButtonUpDelegate.Invoke(x, y);
                return;
            }
        }

        public void OnLDblClk(int x, int y) {
            if (m_OnLDblClkDelegate != null) {
                m_OnLDblClkDelegate.Invoke(x, y);
                return;
            }
        }

        public void OnRDblClk(int x, int y) {
            if (m_OnRDblClkDelegate != null) {
                m_OnRDblClkDelegate.Invoke(x, y);
                return;
            }
        }

        public void OnMDblClk(int x, int y) {
            if (m_OnMDblClkDelegate != null) {
                m_OnMDblClkDelegate.Invoke(x, y);
                return;
            }
        }

        public void OnMButtonDown(int x, int y) {
            if (m_OnMButtonDownDelegate != null) {
                m_OnMButtonDownDelegate.Invoke(x, y);
                return;
            }
        }

        public void OnMButtonUp(int x, int y) {
            if (m_OnMButtonUpDelegate != null) {
                m_OnMButtonUpDelegate.Invoke(x, y);
                return;
            }
        }

        /// <summary>
        /// Key events pass key and flags unchanged, so decoding either value is left to the
        /// handler.
        /// </summary>
        public void OnKeyUp(int key, int flags) {
            if (m_OnKeyUpDelegate != null) {
                m_OnKeyUpDelegate.Invoke(key, flags);
                return;
            }
        }

        public void OnKeyDown(int key, int flags) {
            if (m_OnKeyDownDelegate != null) {
                m_OnKeyDownDelegate.Invoke(key, flags);
                return;
            }
        }

        /// <summary>
        /// The scale is forwarded as received, including zero or negative values, because nothing
        /// here checks its range.
        /// </summary>
        public void ViewScaleChanged(double scale) {
            if (m_ViewScaleChangedDelegate != null) {
                m_ViewScaleChangedDelegate.Invoke(scale);
                return;
            }
        }

        /// <summary>
        /// Like EpipolarUpdated, this event carries no arguments.
        /// </summary>
        public void OnMouseLeave() {
            if (m_OnMouseLeaveDelegate != null) {
                m_OnMouseLeaveDelegate.Invoke();
                return;
            }
        }

        /// <summary>
        /// All sixteen delegates start null, so a caller may assign only the handlers it needs
        /// while the remaining events stay silent.
        /// </summary>
        internal IDvoStereoCtlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_GroundCoordChangedDelegate = null;
            this.m_OnLButtonDownDelegate = null;
            this.m_OnLButtonUpDelegate = null;
            this.m_OnMouseMoveDelegate = null;
            this.m_OnMouseWheelDelegate = null;
            this.m_OnRButtonDownDelegate = null;
            this.m_OnRButtonUpDelegate = null;
            this.m_OnLDblClkDelegate = null;
            this.m_OnRDblClkDelegate = null;
            this.m_OnMDblClkDelegate = null;
            this.m_OnMButtonDownDelegate = null;
            this.m_OnMButtonUpDelegate = null;
            this.m_OnKeyUpDelegate = null;
            this.m_OnKeyDownDelegate = null;
            this.m_ViewScaleChangedDelegate = null;
            this.m_OnMouseLeaveDelegate = null;
        }
    }
}
