/*
 * Connects .NET event subscriptions to a COM connection point so that handlers can receive the
 * control's events. Each add_ accessor locks the provider and, if needed, looks up the connection
 * point from the container passed to the constructor. It then registers a new
 * _IPentaviewCtlEvents_SinkHelper with Advise and keeps that helper, its cookie and one delegate
 * in a list shared by all events. Each remove_ accessor finds the first helper holding an equal
 * delegate for its event, drops it from the list and calls Unadvise with its cookie. Removing the
 * last helper releases the connection point and sets both fields to null. Dispose unadvises every
 * remaining helper and releases the connection point the same way, and a later add starts over
 * through Init.
 */
namespace SelviZa.TALMETRA.Interop {
    
    
    /// <summary>
    ///_IPentaviewCtlEvents_EventProvider-Klasse
    /// </summary>
    internal sealed class _IPentaviewCtlEvents_EventProvider : _IPentaviewCtlEvents_Event, System.IDisposable {

        /// <summary>
        /// COM object given to the constructor. It is kept for the provider's whole life, so Init
        /// can look the connection point up again after the last handler was removed or after
        /// Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one _IPentaviewCtlEvents_SinkHelper per successful add call, across all events, in
        /// subscription order. It is null before the first add and again after the last removal or
        /// after Dispose. The remove accessors and Dispose treat a null list as "nothing
        /// subscribed".
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point found by Init. The add accessors test it for null to decide whether
        /// Init must run. It is released with Marshal.ReleaseComObject and set to null once no
        /// helper remains.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface named by the GUID below and starts
        /// an empty helper list. Callers run it only while holding the provider's lock and only
        /// while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Identifies the outgoing interface that the container is asked for. The sixteen bytes
            // go straight to the Guid constructor, so their order must follow that constructor's
            // layout.
            System.Guid _uuid = new System.Guid(new byte[] {69,128,118,28,159,83,51,66,129,251,159,16,134,109,245,54});
            // A failing lookup surfaces as an exception through the interop layer. That leaves
            // m_ConnectionPoint null, so the next add call tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out pCP);
            m_ConnectionPoint = pCP;
            // Created only after the connection point is stored, so an exception from the lookup
            // leaves the list untouched.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes a handler to GroundCoordChanged by giving it its own COM sink registration.
        /// Example: two add calls with the same handler create two helpers with two cookies, both
        /// holding the handler, and two remove calls are needed to drop both.
        /// </summary>
        public void add_GroundCoordChanged(_IPentaviewCtlEvents_GroundCoordChangedEventHandler handler) {
            // Locking on the provider instance serialises every add, remove and Dispose, so the
            // lazy Init and the list updates cannot interleave.
            System.Threading.Monitor.Enter(this);
            try {
                // The first subscription, or the first one after the connection point was
                // released, triggers the lookup.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Each helper carries the delegate for only one event, so helpers for different
                // events or different handlers never share a cookie.
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a sink and returns the cookie needed later for
                // Unadvise. If Advise throws, the helper is never added to the list, so nothing is
                // left to unadvise.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only this event's delegate field is assigned on this helper. The remove loops
                // for the other events skip it as long as their own field on it is null.
                helper.m_GroundCoordChangedDelegate = handler;
                // The helper is stored only after a successful Advise, which keeps the list and
                // the connection point's registrations one-to-one.
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes a GroundCoordChanged handler by removing and unadvising the first helper
        /// whose delegate equals it. A handler that was never added, or a null handler, matches
        /// nothing and the call simply returns.
        /// </summary>
        public void remove_GroundCoordChanged(_IPentaviewCtlEvents_GroundCoordChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing is subscribed, so a removal before any add, or after
                // Dispose, does nothing.
                if ((m_aEventSinkHelpers != null)) {
                    // The count is read once before the loop. That is enough because the loop
                    // stops right after its single RemoveAt.
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Delegate.Equals matches by target and method, so a new delegate built
                        // from the same instance method finds the helper created for an earlier
                        // one. Helpers registered for other events have a null field here and are
                        // skipped.
                        if (((helper.m_GroundCoordChangedDelegate != null) 
                                    && (helper.m_GroundCoordChangedDelegate.Equals(handler) == true))) {
                            // The list entry and its COM registration are both dropped while the
                            // lock is held, so other accessors never see one without the other.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // helperCount is the count before removal, so a value of 1 means the
                            // list is now empty. Example: with helpers for OnKeyUp and
                            // GroundCoordChanged, removing GroundCoordChanged sees 2 and keeps the
                            // connection. Removing OnKeyUp afterwards sees 1 and releases it.
                            if ((helperCount == 1)) {
                                // Releasing the connection point and setting it to null makes the
                                // next add run Init and look it up afresh.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match, so when two equal subscriptions exist,
                            // each call removes only the earlier one.
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnLButtonDown handler. A null handler is not rejected: it still gets a
        /// helper and a cookie. Because the remove loop skips null delegates, that helper stays
        /// advised until Dispose.
        /// </summary>
        public void add_OnLButtonDown(_IPentaviewCtlEvents_OnLButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest OnLButtonDown subscription whose delegate equals the handler. A
        /// helper registered for another event never matches, even when it holds the same target
        /// object.
        /// </summary>
        public void remove_OnLButtonDown(_IPentaviewCtlEvents_OnLButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnLButtonDownDelegate != null) 
                                    && (helper.m_OnLButtonDownDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnLButtonUp handler. The cookie from Advise is stored on the helper because
        /// Unadvise needs that exact value; it is the only link from a list entry back to its COM
        /// registration.
        /// </summary>
        public void add_OnLButtonUp(_IPentaviewCtlEvents_OnLButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnLButtonUp subscription. The search scans the list shared by all events in
        /// subscription order, so its cost grows with the total number of subscriptions, not just
        /// those for OnLButtonUp.
        /// </summary>
        public void remove_OnLButtonUp(_IPentaviewCtlEvents_OnLButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnLButtonUpDelegate != null) 
                                    && (helper.m_OnLButtonUpDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnMouseMove handler. If Init or Advise throws, the exception leaves through
        /// the finally block, which still releases the lock.
        /// </summary>
        public void add_OnMouseMove(_IPentaviewCtlEvents_OnMouseMoveEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnMouseMove subscription. Example: with helpers [A: OnMouseMove h, B:
        /// OnKeyDown k, C: OnMouseMove h], removing h sees a count of 3 and matches index 0. It
        /// removes A and unadvises A's cookie, and B and C stay connected.
        /// </summary>
        public void remove_OnMouseMove(_IPentaviewCtlEvents_OnMouseMoveEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnMouseMoveDelegate != null) 
                                    && (helper.m_OnMouseMoveDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnMouseWheel handler. The lock is held across the COM calls, so another
        /// thread's add or remove waits until Advise has returned.
        /// </summary>
        public void add_OnMouseWheel(_IPentaviewCtlEvents_OnMouseWheelEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseWheelDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnMouseWheel subscription. When the removed helper is the last one in the
        /// list, the connection point is released for every event, not just this one, because all
        /// events share it.
        /// </summary>
        public void remove_OnMouseWheel(_IPentaviewCtlEvents_OnMouseWheelEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnMouseWheelDelegate != null) 
                                    && (helper.m_OnMouseWheelDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnRButtonDown handler. This still works after Dispose: m_ConnectionPoint is
        /// null, so Init looks the connection point up again through the container kept from the
        /// constructor.
        /// </summary>
        public void add_OnRButtonDown(_IPentaviewCtlEvents_OnRButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnRButtonDown subscription. Called after Dispose, it finds the list null and
        /// does nothing, so no handler is unadvised twice.
        /// </summary>
        public void remove_OnRButtonDown(_IPentaviewCtlEvents_OnRButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnRButtonDownDelegate != null) 
                                    && (helper.m_OnRButtonDownDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnRButtonUp handler. The new helper joins the end of the list, so a remove
        /// call finds it only after any equal helper added earlier.
        /// </summary>
        public void add_OnRButtonUp(_IPentaviewCtlEvents_OnRButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnRButtonUp subscription. Equality uses the delegate's Equals, so for a
        /// multicast delegate the whole invocation list must match; passing only one part of a
        /// combined delegate finds nothing.
        /// </summary>
        public void remove_OnRButtonUp(_IPentaviewCtlEvents_OnRButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnRButtonUpDelegate != null) 
                                    && (helper.m_OnRButtonUpDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnLDblClk handler. The connection point is shared by all events, so this
        /// Advise adds one more sink to the same connection point that every other event uses.
        /// </summary>
        public void add_OnLDblClk(_IPentaviewCtlEvents_OnLDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnLDblClk subscription. After RemoveAt the loop ends at once, so the shifted
        /// indices of later helpers are never combined with the old count.
        /// </summary>
        public void remove_OnLDblClk(_IPentaviewCtlEvents_OnLDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnLDblClkDelegate != null) 
                                    && (helper.m_OnLDblClkDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnRDblClk handler. Different handlers get separate helpers, and each can be
        /// removed on its own by passing the same handler back.
        /// </summary>
        public void add_OnRDblClk(_IPentaviewCtlEvents_OnRDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnRDblClk subscription. If no helper matches, the list and the connection
        /// point stay as they were, even when the list holds a single helper for another event.
        /// </summary>
        public void remove_OnRDblClk(_IPentaviewCtlEvents_OnRDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnRDblClkDelegate != null) 
                                    && (helper.m_OnRDblClkDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnMDblClk handler. Init runs only in the add accessors and never in a
        /// remove accessor, so removing handlers cannot open a connection.
        /// </summary>
        public void add_OnMDblClk(_IPentaviewCtlEvents_OnMDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnMDblClk subscription. Unadvise uses the cookie recorded when that helper
        /// was advised, so it detaches exactly that sink and leaves other helpers' registrations in
        /// place.
        /// </summary>
        public void remove_OnMDblClk(_IPentaviewCtlEvents_OnMDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnMDblClkDelegate != null) 
                                    && (helper.m_OnMDblClkDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnMButtonDown handler. The lock is taken on the provider object itself, so
        /// any other code that locks the same instance also waits on these accessors.
        /// </summary>
        public void add_OnMButtonDown(_IPentaviewCtlEvents_OnMButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnMButtonDown subscription. Casting each list entry to
        /// _IPentaviewCtlEvents_SinkHelper relies on the list holding nothing else, and only the
        /// add accessors ever add to it.
        /// </summary>
        public void remove_OnMButtonDown(_IPentaviewCtlEvents_OnMButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnMButtonDownDelegate != null) 
                                    && (helper.m_OnMButtonDownDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnMButtonUp handler. The value in cookie before the call is never read,
        /// because Advise assigns it through the out parameter.
        /// </summary>
        public void add_OnMButtonUp(_IPentaviewCtlEvents_OnMButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnMButtonUp subscription. After the last helper goes, m_aEventSinkHelpers is
        /// null, and the check at the top turns further remove calls into no-ops until an add runs
        /// Init.
        /// </summary>
        public void remove_OnMButtonUp(_IPentaviewCtlEvents_OnMButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnMButtonUpDelegate != null) 
                                    && (helper.m_OnMButtonUpDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnKeyUp handler. Init replaces m_aEventSinkHelpers only while
        /// m_ConnectionPoint is null, so once connected, helpers from all events build up in the
        /// same list.
        /// </summary>
        public void add_OnKeyUp(_IPentaviewCtlEvents_OnKeyUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnKeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnKeyUp subscription. Example: with one OnKeyUp helper only, the count is 1.
        /// The helper is removed and unadvised, then the connection point is released and both
        /// fields become null.
        /// </summary>
        public void remove_OnKeyUp(_IPentaviewCtlEvents_OnKeyUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnKeyUpDelegate != null) 
                                    && (helper.m_OnKeyUpDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnKeyDown handler. A handler added here can be reached only by
        /// remove_OnKeyDown, because each remove accessor tests its own delegate field.
        /// </summary>
        public void add_OnKeyDown(_IPentaviewCtlEvents_OnKeyDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnKeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnKeyDown subscription. The null test on the helper's field comes first, so
        /// Equals is never called on the field of a helper that belongs to another event.
        /// </summary>
        public void remove_OnKeyDown(_IPentaviewCtlEvents_OnKeyDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnKeyDownDelegate != null) 
                                    && (helper.m_OnKeyDownDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a ViewScaleChanged handler. While connected, the connection point is looked up
        /// once and then reused by every add, so many subscriptions cost a single lookup.
        /// </summary>
        public void add_ViewScaleChanged(_IPentaviewCtlEvents_ViewScaleChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ViewScaleChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a ViewScaleChanged subscription. The stored delegate is compared with the
        /// argument through Equals, so passing a different handler of the same delegate type leaves
        /// the subscription in place.
        /// </summary>
        public void remove_ViewScaleChanged(_IPentaviewCtlEvents_ViewScaleChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_ViewScaleChangedDelegate != null) 
                                    && (helper.m_ViewScaleChangedDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnMouseLeave handler. If Advise fails after Init succeeded, the connection
        /// point and the empty list stay set, and the next add reuses them without a new lookup.
        /// </summary>
        public void add_OnMouseLeave(_IPentaviewCtlEvents_OnMouseLeaveEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseLeaveDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnMouseLeave subscription. Because the count check uses the value read before
        /// RemoveAt, the release happens exactly when the matched helper was the only entry.
        /// </summary>
        public void remove_OnMouseLeave(_IPentaviewCtlEvents_OnMouseLeaveEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnMouseLeaveDelegate != null) 
                                    && (helper.m_OnMouseLeaveDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnAutoToggleOn handler. The helper is stored with its cookie so that both
        /// remove_OnAutoToggleOn and Dispose can unadvise it later.
        /// </summary>
        public void add_OnAutoToggleOn(_IPentaviewCtlEvents_OnAutoToggleOnEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAutoToggleOnDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnAutoToggleOn subscription. Handlers for OnAutoToggleOff live in separate
        /// helpers and are not affected by this call.
        /// </summary>
        public void remove_OnAutoToggleOn(_IPentaviewCtlEvents_OnAutoToggleOnEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnAutoToggleOnDelegate != null) 
                                    && (helper.m_OnAutoToggleOnDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnAutoToggleOff handler. Its helper is advised and listed the same way as
        /// the helpers of every other event.
        /// </summary>
        public void add_OnAutoToggleOff(_IPentaviewCtlEvents_OnAutoToggleOffEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                _IPentaviewCtlEvents_SinkHelper helper = new _IPentaviewCtlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAutoToggleOffDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OnAutoToggleOff subscription. An exception from Unadvise leaves through the
        /// finally block, which releases the lock; by then the helper has already been taken out of
        /// the list.
        /// </summary>
        public void remove_OnAutoToggleOff(_IPentaviewCtlEvents_OnAutoToggleOffEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < helperCount); i = (i + 1)) {
                        _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((helper.m_OnAutoToggleOffDelegate != null) 
                                    && (helper.m_OnAutoToggleOffDelegate.Equals(handler) == true))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container as an IConnectionPointContainer without calling it yet. A COM
        /// object that lacks that interface makes the cast throw InvalidCastException here. A null
        /// container is accepted and fails only when the first add calls Init.
        /// </summary>
        public _IPentaviewCtlEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Detaches every remaining helper and releases the connection point, leaving the provider
        /// in the same state as before the first add. Calling it again, or before any add, finds
        /// m_ConnectionPoint null and only suppresses finalization.
        /// </summary>
        public void Dispose() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint != null)) {
                    // Every listed helper is unadvised with its own cookie, whatever event it
                    // belongs to. The list itself is not emptied; it is only set to null further
                    // down.
                    if ((m_aEventSinkHelpers != null)) {
                        int helperCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < helperCount); i = (i + 1)) {
                            _IPentaviewCtlEvents_SinkHelper helper = ((_IPentaviewCtlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Example: three helpers from different events produce three Unadvise
                            // calls with their three cookies, in list order.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                    }
                    // The connection point is released only after all Unadvise calls, since each
                    // of those calls needs it.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
            // Runs after the lock is released, whether or not a connection existed.
            System.GC.SuppressFinalize(this);
        }
    }
}
