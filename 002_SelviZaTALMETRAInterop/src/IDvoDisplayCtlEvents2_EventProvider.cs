/*
 * Connects handlers for the display control's COM events to .NET delegates. Each event has an add
 * and a remove accessor. Each add asks the COM object, through IConnectionPointContainer, for one
 * connection point, which Init finds the first time it is needed. Each handler is then wrapped in
 * its own sink helper and registered with Advise. All event types share one helper list and one
 * connection point. Both fields are non-null together, or null together: before the first add,
 * after the last remove, and after disposal. Every accessor and the finalizer lock on this
 * instance, so changes to the list, the cookies and the connection point never interleave.
 */
namespace SelviZa.TALMETRA.Interop
{
    internal sealed partial class IDvoDisplayCtlEvents2_EventProvider : 
        IDvoDisplayCtlEvents2_Event, 
        System.IDisposable
    {
        /// <summary>
        /// Source of the connection point, set once by the constructor and read only by Init; it is
        /// never cleared, so Init can run again after the last handler is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful add, for every event type mixed together. Its Count is
        /// what remove uses to decide whether the connection point is still needed. It is created
        /// by Init and set back to null whenever m_ConnectionPoint is.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The single connection point every sink helper is advised on. Null means "not connected",
        /// and the add accessors test it to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the events interface and starts an empty helper list.
        /// It is called only from the add accessors, under the lock and only while
        /// m_ConnectionPoint is null, so an existing connection or list is never overwritten.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface ID of the outgoing events interface whose connection point is requested,
            // built from its 16 bytes in System.Guid's byte-array order; it must match the ID the
            // control exposes for FindConnectionPoint to succeed.
            System.Guid eventsGuid = new System.Guid(new byte[] {0xC9, 
            0x89, 0xC1, 0x37, 0x94, 0x41, 0xb1, 0x4e, 0xab, 0xef, 0xeb, 0xfd, 0xf0, 0x41, 
            0x05, 0x4e});
            // The out parameter is the COM connection point for that interface ID. The ComTypes
            // declaration returns no HRESULT, so a failing lookup surfaces as an exception that
            // propagates out of the add accessor.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out pCP);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint) (pCP));
            // A fresh list each time, so a reconnect after the last removal starts with no stale
            // helpers or cookies.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Registers one handler by advising a new sink helper dedicated to it. Handlers are never
        /// merged, so adding the same delegate twice produces two helpers, two cookies and two
        /// separate registrations.
        /// </summary>
        public void add_GroundCoordChanged(IDvoDisplayCtlEvents2_GroundCoordChangedEventHandler handler)
        {
            // The lock covers the null test, Init, Advise and the list update, so two threads
            // cannot both see a null connection point and run Init twice; the finally releases it
            // even when Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null on the first subscription of any event type, and again after a remove has
                // dropped the last helper of any type. In both cases Init reconnects before
                // Advise.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each helper is a separate sink object given to the COM side, which is what lets
                // each handler be unadvised on its own later.
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a sink and yields the cookie that Unadvise needs.
                // If it throws, nothing below runs and the list stays as it was.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // Kept on the helper itself because remove and the finalizer find the cookie only
                // through the helpers in the list.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_GroundCoordChangedDelegate = handler;
                // Added after Advise succeeds, so every helper in the list holds a live cookie.
                // This is the invariant the finalizer relies on when it unadvises them all.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Undoes one earlier add of this handler. It scans the shared list for the first helper
        /// whose GroundCoordChanged slot equals the handler, unadvises that helper, and tears the
        /// connection down if the helper was the last one of any type.
        /// </summary>
        public void remove_GroundCoordChanged(IDvoDisplayCtlEvents2_GroundCoordChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null before any add and after the last helper was removed, in which case
                // removing is a silent no-op.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Count is read before any removal and counts helpers of every event type, not
                    // just this one. It bounds the scan and also decides, below, whether anything
                    // is left after the removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // With an empty list the do-while would index past the end, so it is entered
                    // only when there is at least one helper.
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Helpers created by other add accessors leave this slot null and are
                            // skipped. Delegate Equals compares target and method, so a separately
                            // created but equal delegate still matches. Only the first match is
                            // taken, so a handler added twice needs two removes.
                            if (((eventSinkHelper.m_GroundCoordChangedDelegate != null) 
                                        && eventSinkHelper.m_GroundCoordChangedDelegate.Equals(handler)))
                            {
                                // The helper leaves the list first; the loop breaks right after,
                                // so the shifted indexes are never read.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie stored at add time tells the connection point which
                                // of its sinks to drop.
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Uses the count from before the removal. Example: three helpers,
                                // handler found at index 1; after RemoveAt two remain, 3 > 1, so
                                // the connection point is kept for them.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Reached only when the count was 1, so the list is now empty. The
                                // connection point is released and both fields are nulled, which
                                // makes the next add call Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index. If the loop runs past count without a match,
                            // the handler was never added, or was already removed, and nothing
                            // changes.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scheme as the other add accessors, storing the handler in the helper's
        /// OnLButtonDown slot; only that slot is set, so this helper can be matched only by
        /// remove_OnLButtonDown.
        /// </summary>
        public void add_OnLButtonDown(IDvoDisplayCtlEvents2_OnLButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Whatever event type subscribed first triggers Init. Here it runs only if no
                // handler of any type is currently registered.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // Each call costs one more Advise on the shared connection point, so n
                // subscriptions across all events hold n cookies.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnLButtonDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnLButtonDown helper equal to the handler, and releases the connection
        /// point only if it was the sole remaining helper.
        /// </summary>
        public void remove_OnLButtonDown(IDvoDisplayCtlEvents2_OnLButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Example: helpers [GroundCoordChanged A, OnLButtonDown B]. Removing B scans
                    // index 0 (slot null, skipped), matches at index 1, and count 2 keeps the
                    // connection point for A.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // The null test matters because most helpers in the shared list belong
                            // to other events and have no OnLButtonDown delegate.
                            if (((eventSinkHelper.m_OnLButtonDownDelegate != null) 
                                        && eventSinkHelper.m_OnLButtonDownDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // More than one helper existed before this removal, so at least
                                // one still needs the connection point.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // The final helper is gone, so the connection point reference is
                                // released before the fields are cleared.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnLButtonUp handler with its own helper and cookie, following the same lock,
        /// lazy-Init and Advise order as the other add accessors.
        /// </summary>
        public void add_OnLButtonUp(IDvoDisplayCtlEvents2_OnLButtonUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // The helper must be advised before its cookie can be recorded; the handler is
                // attached after that, in the same locked section.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnLButtonUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnLButtonUp registration; equal handlers registered for other events are not
        /// touched, because only this slot is compared.
        /// </summary>
        public void remove_OnLButtonUp(IDvoDisplayCtlEvents2_OnLButtonUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Snapshot of the total helper count; it stays fixed while the loop runs,
                    // which is fine because the loop breaks right after the only removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // A handler registered twice for OnLButtonUp sits in two helpers, and
                            // this loop stops at the earlier one in list order.
                            if (((eventSinkHelper.m_OnLButtonUpDelegate != null) 
                                        && eventSinkHelper.m_OnLButtonUpDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: a single OnLButtonUp helper is the whole list, so count
                                // is 1, this test fails, and the connection point is released
                                // below.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnMouseMove handler. Since every handler gets its own Advise, frequent
        /// subscribe and unsubscribe cycles each make a COM round trip.
        /// </summary>
        public void add_OnMouseMove(IDvoDisplayCtlEvents2_OnMouseMoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Reconnects if a previous remove cleared the connection when its last helper
                    // went away.
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMouseMoveDelegate = handler;
                // The list keeps the helper reachable for the later remove and for the finalizer.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first helper holding an equal OnMouseMove delegate, unadvises it and, if it
        /// was the only helper left, disconnects.
        /// </summary>
        public void remove_OnMouseMove(IDvoDisplayCtlEvents2_OnMouseMoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Read under the lock so no add can grow the list between counting and
                    // scanning.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // An OnMouseMove handler that was never added, or was already removed,
                            // matches nothing, and the method returns without change.
                            if (((eventSinkHelper.m_OnMouseMoveDelegate != null) 
                                        && eventSinkHelper.m_OnMouseMoveDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: helpers for OnMouseMove and OnKeyDown; removing the
                                // OnMouseMove one sees count 2 and keeps the connection for
                                // OnKeyDown.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Clearing both fields together keeps them either both set or both
                                // null, which the add and finalizer paths rely on.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnMouseWheel handler; Advise may throw a COM exception, in which case the lock
        /// is still released and no helper is recorded.
        /// </summary>
        public void add_OnMouseWheel(IDvoDisplayCtlEvents2_OnMouseWheelEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // The cookie returned here identifies this one sink on the shared connection
                // point.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMouseWheelDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnMouseWheel handler, matching on delegate equality rather than on reference
        /// identity.
        /// </summary>
        public void remove_OnMouseWheel(IDvoDisplayCtlEvents2_OnMouseWheelEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Counts helpers of all events; a list holding only OnMouseWheel helpers still
                    // disconnects only when the very last one goes.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Only the OnMouseWheel slot is compared; a helper made by another add
                            // accessor never matches here even if it holds the same method.
                            if (((eventSinkHelper.m_OnMouseWheelDelegate != null) 
                                        && eventSinkHelper.m_OnMouseWheelDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: two OnMouseWheel registrations of the same delegate.
                                // The first remove sees count 2 and keeps the connection; the
                                // second sees count 1 and disconnects.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnRButtonDown handler through a dedicated helper on the shared connection point.
        /// </summary>
        public void add_OnRButtonDown(IDvoDisplayCtlEvents2_OnRButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Init also replaces the helper list, which is safe here only because the list
                    // is null whenever the connection point is.
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Handler stored after the cookie, both on the same new helper.
                eventSinkHelper.m_OnRButtonDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching OnRButtonDown helper, unadvising it by its cookie.
        /// </summary>
        public void remove_OnRButtonDown(IDvoDisplayCtlEvents2_OnRButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // A count of 0 cannot happen while the list is non-null via these paths, but
                    // the guard below keeps an empty list from being indexed.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Handlers of other event types leave this slot null, so those helpers
                            // fall through to the next index.
                            if (((eventSinkHelper.m_OnRButtonDownDelegate != null) 
                                        && eventSinkHelper.m_OnRButtonDownDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // With more than one helper before removal, the connection point
                                // and the list stay as they are.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Last helper removed: drop the COM reference so the connection
                                // point can be freed.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnRButtonUp handler; the shared lock serializes it with every other add, remove
        /// and the finalizer.
        /// </summary>
        public void add_OnRButtonUp(IDvoDisplayCtlEvents2_OnRButtonUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // One Advise per handler; the returned cookie is unique to this helper on this
                // connection point.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnRButtonUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnRButtonUp handler registration, disconnecting if nothing else is
        /// subscribed.
        /// </summary>
        public void remove_OnRButtonUp(IDvoDisplayCtlEvents2_OnRButtonUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Total helpers of every type; it decides whether this is the last
                    // subscription overall.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // First equal OnRButtonUp delegate in list order wins; later
                            // duplicates stay advised.
                            if (((eventSinkHelper.m_OnRButtonUpDelegate != null) 
                                        && eventSinkHelper.m_OnRButtonUpDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: list [OnRButtonUp X], removing X: count 1, so the code
                                // falls through to release.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnLDblClk handler using the same lazy connect and per-handler Advise as every
        /// add accessor.
        /// </summary>
        public void add_OnLDblClk(IDvoDisplayCtlEvents2_OnLDblClkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // The helper is the sink object the COM side holds after this call.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnLDblClkDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnLDblClk helper equal to the handler and unadvises it.
        /// </summary>
        public void remove_OnLDblClk(IDvoDisplayCtlEvents2_OnLDblClkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Captured once; the scan ends after count helpers or at the first match.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Null slot means the helper belongs to another event and is passed
                            // over.
                            if (((eventSinkHelper.m_OnLDblClkDelegate != null) 
                                        && eventSinkHelper.m_OnLDblClkDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Pre-removal count greater than 1 means other helpers remain, so
                                // it returns here with the connection intact.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Disconnect once the list is empty.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnRDblClk handler; a null handler is stored as is, and a later remove can never
        /// match it because of the null test there.
        /// </summary>
        public void add_OnRDblClk(IDvoDisplayCtlEvents2_OnRDblClkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // Registers the new helper as a sink on the shared connection point.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnRDblClkDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnRDblClk registration matched by delegate equality.
        /// </summary>
        public void remove_OnRDblClk(IDvoDisplayCtlEvents2_OnRDblClkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Includes helpers of every event type.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Only helpers holding an OnRDblClk delegate are candidates.
                            if (((eventSinkHelper.m_OnRDblClkDelegate != null) 
                                        && eventSinkHelper.m_OnRDblClkDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: helpers [OnRDblClk A, OnKeyUp B]; removing A matches at
                                // index 0, count 2 keeps the connection.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnMDblClk handler with its own helper and cookie.
        /// </summary>
        public void add_OnMDblClk(IDvoDisplayCtlEvents2_OnMDblClkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // The cookie from this call is what Unadvise later receives for this helper.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMDblClkDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnMDblClk helper whose delegate equals the handler.
        /// </summary>
        public void remove_OnMDblClk(IDvoDisplayCtlEvents2_OnMDblClkEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Shared total count; its value before removal controls disconnection.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // A handler added twice is removed one helper at a time, starting with
                            // the earlier one.
                            if (((eventSinkHelper.m_OnMDblClkDelegate != null) 
                                        && eventSinkHelper.m_OnMDblClkDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Other helpers still depend on the connection point when count
                                // was above 1.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Release and clear together, leaving the provider as if nothing
                                // had ever been added.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnMButtonDown handler, connecting first if no connection exists.
        /// </summary>
        public void add_OnMButtonDown(IDvoDisplayCtlEvents2_OnMButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // Advise precedes recording the helper, so a failure leaves no half-registered
                // entry.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMButtonDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnMButtonDown registration, disconnecting when it was the final helper.
        /// </summary>
        public void remove_OnMButtonDown(IDvoDisplayCtlEvents2_OnMButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Count of all helpers, whatever their event.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Skips helpers whose OnMButtonDown slot is null, which is every
                            // helper created by another add accessor.
                            if (((eventSinkHelper.m_OnMButtonDownDelegate != null) 
                                        && eventSinkHelper.m_OnMButtonDownDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: three helpers, match at index 2; count 3 > 1, so it
                                // breaks with two helpers left.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnMButtonUp handler through a new helper advised on the shared connection point.
        /// </summary>
        public void add_OnMButtonUp(IDvoDisplayCtlEvents2_OnMButtonUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // The returned cookie is saved on the helper on the next line.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMButtonUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnMButtonUp helper matching the handler.
        /// </summary>
        public void remove_OnMButtonUp(IDvoDisplayCtlEvents2_OnMButtonUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Total across event types, read before any change.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Equality, not identity: a new delegate for the same target and
                            // method still matches.
                            if (((eventSinkHelper.m_OnMButtonUpDelegate != null) 
                                        && eventSinkHelper.m_OnMButtonUpDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Keeps the connection point while other helpers exist.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnMouseLeave handler; each registration is independent of the others.
        /// </summary>
        public void add_OnMouseLeave(IDvoDisplayCtlEvents2_OnMouseLeaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // Registers this helper as a separate sink and obtains its cookie.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMouseLeaveDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnMouseLeave registration and disconnects if it was the last of any type.
        /// </summary>
        public void remove_OnMouseLeave(IDvoDisplayCtlEvents2_OnMouseLeaveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Helpers of every event count toward this total.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Helpers for other events have this slot null and never match.
                            if (((eventSinkHelper.m_OnMouseLeaveDelegate != null) 
                                        && eventSinkHelper.m_OnMouseLeaveDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: only one helper in the list and it matches; count is 1,
                                // so the connection point is released below.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnKeyUp handler by the same lock, lazy-Init and Advise sequence as the other add
        /// accessors.
        /// </summary>
        public void add_OnKeyUp(IDvoDisplayCtlEvents2_OnKeyUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // The cookie from Advise is kept on the helper for the matching Unadvise.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnKeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnKeyUp helper equal to the handler.
        /// </summary>
        public void remove_OnKeyUp(IDvoDisplayCtlEvents2_OnKeyUpEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Counted before removal across the whole shared list.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Only OnKeyUp delegates are compared here.
                            if (((eventSinkHelper.m_OnKeyUpDelegate != null) 
                                        && eventSinkHelper.m_OnKeyUpDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Other helpers remain when count was greater than 1, so it stops
                                // here.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnKeyDown handler; it shares the one connection point with all other
        /// subscriptions.
        /// </summary>
        public void add_OnKeyDown(IDvoDisplayCtlEvents2_OnKeyDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // One Advise and one cookie per OnKeyDown handler added.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnKeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnKeyDown registration, disconnecting only when nothing else is registered.
        /// </summary>
        public void remove_OnKeyDown(IDvoDisplayCtlEvents2_OnKeyDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Total helper count for every event type.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // First equal OnKeyDown delegate wins; others with the same delegate
                            // stay advised.
                            if (((eventSinkHelper.m_OnKeyDownDelegate != null) 
                                        && eventSinkHelper.m_OnKeyDownDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: helpers [OnKeyDown A, OnKeyDown A]; the first remove
                                // sees count 2, takes index 0 and keeps the connection.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnCaptureChanged handler with a dedicated, separately advised helper.
        /// </summary>
        public void add_OnCaptureChanged(IDvoDisplayCtlEvents2_OnCaptureChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // The helper becomes a sink of the shared connection point here.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnCaptureChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnCaptureChanged helper matching the handler and unadvises its cookie.
        /// </summary>
        public void remove_OnCaptureChanged(IDvoDisplayCtlEvents2_OnCaptureChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Snapshot of all helpers before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Helpers for other events are skipped because this slot is null for
                            // them.
                            if (((eventSinkHelper.m_OnCaptureChangedDelegate != null) 
                                        && eventSinkHelper.m_OnCaptureChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // A count above 1 means the connection point is still in use by
                                // other helpers.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnSizeChanged handler with its own helper and cookie.
        /// </summary>
        public void add_OnSizeChanged(IDvoDisplayCtlEvents2_OnSizeChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = new IDvoDisplayCtlEvents2_SinkHelper();
                int cookie = 0;
                // Advise on the connection point that Init found or that an earlier add left in
                // place.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnSizeChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnSizeChanged registration and disconnects after the last helper of any
        /// type.
        /// </summary>
        public void remove_OnSizeChanged(IDvoDisplayCtlEvents2_OnSizeChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Total across all event types, read before removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IDvoDisplayCtlEvents2_SinkHelper eventSinkHelper = ((IDvoDisplayCtlEvents2_SinkHelper 
                                )(this.m_aEventSinkHelpers[index]));
                            // Only the OnSizeChanged slot is compared; the first equal delegate is
                            // removed.
                            if (((eventSinkHelper.m_OnSizeChangedDelegate != null) 
                                        && eventSinkHelper.m_OnSizeChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: helpers [OnSizeChanged A, OnMouseMove B]; removing A
                                // sees count 2 and keeps the connection for B.
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container without connecting. The cast queries the object for
        /// IConnectionPointContainer, so an object lacking it fails here, while a null container
        /// only fails later, when the first add reaches Init.
        /// </summary>
        public IDvoDisplayCtlEvents2_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer 
                )(container));
        }

        /// <summary>
        /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
        /// through reflection.
        /// </summary>
        ~IDvoDisplayCtlEvents2_EventProvider()
        {
            // Takes the same monitor as the accessors, so a Dispose cannot run between an add's
            // Advise and its list update.
            lock (this)
            {
                // Null when nothing was ever added, after the last remove, or after an earlier
                // Dispose, which makes repeated disposal a no-op.
                if (m_ConnectionPoint != null)
                {
                    // The list is non-null whenever the connection point is, since both are set by
                    // Init and cleared together; each helper holds the cookie from its own Advise.
                    foreach (IDvoDisplayCtlEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Released only after every sink is unadvised, then both fields are cleared so
                    // the add accessors would reconnect through Init.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        public void Dispose()
        {
            // A C# destructor defines a protected instance Finalize method, which this lookup
            // finds and invokes with no arguments, running the cleanup above on the calling
            // thread.
            typeof(IDvoDisplayCtlEvents2_EventProvider).GetMethod("Finalize", 
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            // Cleanup has already run, so the garbage collector is told not to call the finalizer
            // again for this instance.
            System.GC.SuppressFinalize(this);
        }
    }
}
