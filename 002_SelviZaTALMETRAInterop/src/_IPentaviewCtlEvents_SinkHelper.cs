/*
 * Implements _IPentaviewCtlEvents so that COM event callbacks can be relayed to managed delegates.
 * Each of the eighteen event methods reads its matching public delegate field into a local and
 * checks it for null. If the delegate is set, the method invokes it with the arguments passed
 * through unchanged and in the same order. The public fields are the only state, and any code can
 * assign them after an instance is created through the internal constructor. An unassigned field
 * means that event is dropped without any error.
 */
namespace SelviZa.TALMETRA.Interop
{
    using Microsoft.Win32;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class that handles delegate to event mapping for COM event interface _IPentaviewCtlEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IPentaviewCtlEvents_SinkHelper : _IPentaviewCtlEvents
    {
        /// <summary>
        /// There is one delegate field per event, and each starts null. The event methods only read
        /// these fields and never write them, so assigning or clearing a field is the whole
        /// subscription mechanism.
        /// </summary>
        public _IPentaviewCtlEvents_GroundCoordChangedEventHandler m_GroundCoordChangedDelegate;
        public _IPentaviewCtlEvents_OnLButtonDownEventHandler m_OnLButtonDownDelegate;
        public _IPentaviewCtlEvents_OnLButtonUpEventHandler m_OnLButtonUpDelegate;
        public _IPentaviewCtlEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
        public _IPentaviewCtlEvents_OnMouseWheelEventHandler m_OnMouseWheelDelegate;
        public _IPentaviewCtlEvents_OnRButtonDownEventHandler m_OnRButtonDownDelegate;
        public _IPentaviewCtlEvents_OnRButtonUpEventHandler m_OnRButtonUpDelegate;
        public _IPentaviewCtlEvents_OnLDblClkEventHandler m_OnLDblClkDelegate;
        public _IPentaviewCtlEvents_OnRDblClkEventHandler m_OnRDblClkDelegate;
        public _IPentaviewCtlEvents_OnMDblClkEventHandler m_OnMDblClkDelegate;
        public _IPentaviewCtlEvents_OnMButtonDownEventHandler m_OnMButtonDownDelegate;
        public _IPentaviewCtlEvents_OnMButtonUpEventHandler m_OnMButtonUpDelegate;
        public _IPentaviewCtlEvents_OnKeyUpEventHandler m_OnKeyUpDelegate;
        public _IPentaviewCtlEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
        public _IPentaviewCtlEvents_ViewScaleChangedEventHandler m_ViewScaleChangedDelegate;
        public _IPentaviewCtlEvents_OnMouseLeaveEventHandler m_OnMouseLeaveDelegate;
        public _IPentaviewCtlEvents_OnAutoToggleOnEventHandler m_OnAutoToggleOnDelegate;
        public _IPentaviewCtlEvents_OnAutoToggleOffEventHandler m_OnAutoToggleOffDelegate;
        /// <summary>
        /// The constructor sets this to 0, and no method in this class reads or updates it
        /// afterwards.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the three doubles to the delegate as a, b, c. The local copy stops another thread
        /// from clearing the field between the null test and the call.
        /// </summary>
        public void GroundCoordChanged(double a, double b, double c)
        {
            _IPentaviewCtlEvents_GroundCoordChangedEventHandler handler = this.m_GroundCoordChangedDelegate;
            if (handler != null)
            {
                handler(a, b, c);
            }
        }

        /// <summary>
        /// Like every two-int event here, this forwards both integers untouched. No range or sign
        /// check is made, so whatever values the caller sends reach the handler as they are.
        /// </summary>
        public void OnLButtonDown(int a, int b)
        {
            _IPentaviewCtlEvents_OnLButtonDownEventHandler handler = this.m_OnLButtonDownDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnLButtonUp(int a, int b)
        {
            _IPentaviewCtlEvents_OnLButtonUpEventHandler handler = this.m_OnLButtonUpDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnMouseMove(int a, int b)
        {
            _IPentaviewCtlEvents_OnMouseMoveEventHandler handler = this.m_OnMouseMoveDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnMouseWheel(int a, int b)
        {
            _IPentaviewCtlEvents_OnMouseWheelEventHandler handler = this.m_OnMouseWheelDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnRButtonDown(int a, int b)
        {
            _IPentaviewCtlEvents_OnRButtonDownEventHandler handler = this.m_OnRButtonDownDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnRButtonUp(int a, int b)
        {
            _IPentaviewCtlEvents_OnRButtonUpEventHandler handler = this.m_OnRButtonUpDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnLDblClk(int a, int b)
        {
            _IPentaviewCtlEvents_OnLDblClkEventHandler handler = this.m_OnLDblClkDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnRDblClk(int a, int b)
        {
            _IPentaviewCtlEvents_OnRDblClkEventHandler handler = this.m_OnRDblClkDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnMDblClk(int a, int b)
        {
            _IPentaviewCtlEvents_OnMDblClkEventHandler handler = this.m_OnMDblClkDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnMButtonDown(int a, int b)
        {
            _IPentaviewCtlEvents_OnMButtonDownEventHandler handler = this.m_OnMButtonDownDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnMButtonUp(int a, int b)
        {
            _IPentaviewCtlEvents_OnMButtonUpEventHandler handler = this.m_OnMButtonUpDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        /// <summary>
        /// Key events have the same two-int shape as the mouse events and are dispatched the same
        /// way. This class does not interpret either value.
        /// </summary>
        public void OnKeyUp(int a, int b)
        {
            _IPentaviewCtlEvents_OnKeyUpEventHandler handler = this.m_OnKeyUpDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        public void OnKeyDown(int a, int b)
        {
            _IPentaviewCtlEvents_OnKeyDownEventHandler handler = this.m_OnKeyDownDelegate;
            if (handler != null)
            {
                handler(a, b);
            }
        }

        /// <summary>
        /// Passes the single double straight through with no scaling or validation, so zero,
        /// negative or NaN values reach the handler unchanged.
        /// </summary>
        public void ViewScaleChanged(double a)
        {
            _IPentaviewCtlEvents_ViewScaleChangedEventHandler handler = this.m_ViewScaleChangedDelegate;
            if (handler != null)
            {
                handler(a);
            }
        }

        /// <summary>
        /// This event and the two toggle events take no arguments and only signal that something
        /// happened. With no delegate assigned, the call returns at once.
        /// </summary>
        public void OnMouseLeave()
        {
            _IPentaviewCtlEvents_OnMouseLeaveEventHandler handler = this.m_OnMouseLeaveDelegate;
            if (handler != null)
            {
                handler();
            }
        }

        public void OnAutoToggleOn()
        {
            _IPentaviewCtlEvents_OnAutoToggleOnEventHandler handler = this.m_OnAutoToggleOnDelegate;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Nothing here catches exceptions, so if the handler throws, the exception propagates back
        /// out of this method to whoever invoked it.
        /// </summary>
        public void OnAutoToggleOff()
        {
            _IPentaviewCtlEvents_OnAutoToggleOffEventHandler handler = this.m_OnAutoToggleOffDelegate;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create a sink. It
        /// explicitly resets the cookie and every delegate, which matches the defaults the runtime
        /// already gives these fields.
        /// </summary>
        internal _IPentaviewCtlEvents_SinkHelper()
        {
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
            this.m_OnAutoToggleOnDelegate = null;
            this.m_OnAutoToggleOffDelegate = null;
        }
    }
}
