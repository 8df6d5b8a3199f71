/*
 * Turns a COM connection-point event source into .NET-style add/remove accessors for terrain edit
 * notifications. The constructor keeps the source object as an IConnectionPointContainer. Any add_
 * call made while no connection point is held runs Init, which looks up the connection point and
 * starts an empty helper list. Each add_ call then advises its own ITerrainEditEvents_SinkHelper
 * carrying the returned cookie and the caller's delegate. Each remove_ call unadvises one matching
 * helper and releases the connection point when that helper was the last one, and Dispose
 * unadvises all remaining helpers. Every change to the shared fields happens inside lock(this).
 */
namespace SelviZa.TALMETRA.Interop
{

    using System.Runtime.InteropServices;

    using System;

    using System.Collections;

    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Implements ITerrainEditEvents_Event through explicit add_/remove_ method pairs, one pair per
    /// event. All pairs share one connection point and one helper list, and the single delegate
    /// slot filled on a helper is what ties that helper to its event.
    /// </summary>
    internal sealed class ITerrainEditEvents_EventProvider : ITerrainEditEvents_Event, IDisposable
    {

        /// <summary>
        /// Set once by the constructor and never cleared, so Init can look up the connection point
        /// again after an earlier one has been released.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Helpers currently advised, in the order they were added. It is set and cleared together
        /// with m_ConnectionPoint: null before the first Init, after the last helper is removed,
        /// and after Dispose.
        /// </summary>
        ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Held connection point; null means nothing is advised, and the add_ methods test exactly
        /// this to decide whether to call Init.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Fetches the connection point for the events interface and starts an empty helper list.
        /// It is called only from add_ methods, under the lock, when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // FindConnectionPoint takes the interface id as a ref parameter, so the Guid is held
            // in a local variable.
            Guid IID_ITerrainEditEvents = new Guid(0x746fa238, 0xc1cc, 0x4268, 0xbf, 0xf5, 0xda, 0x0e, 0x37, 0x4e, 0x73, 0x61);
            // If the container does not offer this interface, the call throws because of the
            // failing HRESULT. Both fields then stay as they were, and the calling add_ method
            // fails before advising anything.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_ITerrainEditEvents, out pCP);
            m_ConnectionPoint = ((IConnectionPoint)(pCP));
            // Because Init runs only when the old list was set to null, creating a new list here
            // never drops advised helpers.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes eventSink by advising a new helper. Adding the same delegate twice advises
        /// two helpers that both hold it, and each remove_PointAddedEvent call drops only one of
        /// them.
        /// </summary>
        public void add_PointAddedEvent(ITerrainEditEvents_PointAddedEventEventHandler eventSink)
        {
            lock (this)
            {
                // The first subscription, and the first one after the last helper was removed or
                // after Dispose, fetches the connection point afresh.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise registers the helper with the source and returns the cookie that Unadvise
                // needs later. If Advise throws, the helper is never stored in the list.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                // The cookie and delegate are filled in only after Advise succeeds, so every
                // helper in the list holds a cookie from a successful Advise.
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_PointAddedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Looks for the first helper whose PointAdded slot equals eventSink under delegate
        /// equality (same target and method), then unadvises and drops it. A delegate that was
        /// never added, or null, finds no match and changes nothing.
        /// </summary>
        public void remove_PointAddedEvent(ITerrainEditEvents_PointAddedEventEventHandler eventSink)
        {
            lock (this)
            {
                // A null list means nothing is advised, so the call returns without touching the
                // connection point.
                if ((m_aEventSinkHelpers != null))
                {
                    // cnt is taken before any removal. The code below uses it both as the loop
                    // bound and to tell whether the removed helper was the last one.
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        // Visits indices 0 through cnt - 1 and stops at the first match or after
                        // the last index.
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Convert.ToBoolean(255) is true, so the match depends only on the two
                            // delegate tests. Helpers added for other events have a null
                            // PointAdded slot and are skipped.
                            if (((sinkHelper.m_PointAddedEventDelegate != null) 
                                        && ((sinkHelper.m_PointAddedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                // Removing by index is fine here because the loop exits right
                                // after a match, so the shifted list is never read again.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with 3 helpers and a match at index 1, cnt is 3, so the
                                // loop stops with 2 helpers left and the connection point still
                                // advised. With a single helper, cnt is 1 and control falls
                                // through to the release below.
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                // The last subscriber is gone, so the wrapper's reference to the
                                // connection point is released and both fields are nulled. The
                                // next add_ call will run Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // Reached only when the current helper did not match.
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_PointAddedEvent, except the new helper's PointDeleted slot is the one
        /// delegate set, which is the slot remove_PointDeletedEvent compares.
        /// </summary>
        public void add_PointDeletedEvent(ITerrainEditEvents_PointDeletedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_PointDeletedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Same search and release logic as remove_PointAddedEvent, but it compares the
        /// PointDeleted slot. A helper added through add_PointDeletedEvent can therefore be dropped
        /// only here or by Dispose.
        /// </summary>
        public void remove_PointDeletedEvent(ITerrainEditEvents_PointDeletedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_PointDeletedEventDelegate != null) 
                                        && ((sinkHelper.m_PointDeletedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // cnt counts helpers for every event, not just this one, so the
                                // connection point stays advised while any other event still has a
                                // subscriber.
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper whose only filled slot is PointMoved and keeps it until a matching
        /// remove_PointMovedEvent or Dispose.
        /// </summary>
        public void add_PointMovedEvent(ITerrainEditEvents_PointMovedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_PointMovedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Drops the first helper whose PointMoved slot equals eventSink and releases the
        /// connection point if that helper was the only one in the list.
        /// </summary>
        public void remove_PointMovedEvent(ITerrainEditEvents_PointMovedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_PointMovedEventDelegate != null) 
                                        && ((sinkHelper.m_PointMovedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            // With no match, index reaches cnt, and the list and connection point
                            // are left as they were.
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper carrying the PointZUpdated delegate. Like the other add_ methods, it
        /// may first have to run Init when no connection point is held.
        /// </summary>
        public void add_PointZUpdatedEvent(ITerrainEditEvents_PointZUpdatedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_PointZUpdatedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removal counterpart for PointZUpdated handlers; only the first equal delegate is removed
        /// per call.
        /// </summary>
        public void remove_PointZUpdatedEvent(ITerrainEditEvents_PointZUpdatedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_PointZUpdatedEventDelegate != null) 
                                        && ((sinkHelper.m_PointZUpdatedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper carrying the PointPropsUpdated delegate and records its cookie for a
        /// later Unadvise.
        /// </summary>
        public void add_PointPropsUpdatedEvent(ITerrainEditEvents_PointPropsUpdatedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_PointPropsUpdatedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removal counterpart for PointPropsUpdated handlers. It does nothing when the list is
        /// null or when no helper holds an equal delegate.
        /// </summary>
        public void remove_PointPropsUpdatedEvent(ITerrainEditEvents_PointPropsUpdatedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_PointPropsUpdatedEventDelegate != null) 
                                        && ((sinkHelper.m_PointPropsUpdatedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// First of the breakline events; it follows the same advise-per-subscriber steps, filling
        /// the BreaklineAdded slot.
        /// </summary>
        public void add_BreaklineAddedEvent(ITerrainEditEvents_BreaklineAddedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_BreaklineAddedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removal counterpart for BreaklineAdded handlers, matching on that slot alone.
        /// </summary>
        public void remove_BreaklineAddedEvent(ITerrainEditEvents_BreaklineAddedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_BreaklineAddedEventDelegate != null) 
                                        && ((sinkHelper.m_BreaklineAddedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper carrying the BreaklineDeleted delegate.
        /// </summary>
        public void add_BreaklineDeletedEvent(ITerrainEditEvents_BreaklineDeletedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_BreaklineDeletedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removal counterpart for BreaklineDeleted handlers. Its cnt check counts helpers for
        /// every event, not just this one.
        /// </summary>
        public void remove_BreaklineDeletedEvent(ITerrainEditEvents_BreaklineDeletedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_BreaklineDeletedEventDelegate != null) 
                                        && ((sinkHelper.m_BreaklineDeletedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper carrying the BreaklineVertexInserted delegate.
        /// </summary>
        public void add_BreaklineVertexInsertedEvent(ITerrainEditEvents_BreaklineVertexInsertedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_BreaklineVertexInsertedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removal counterpart for BreaklineVertexInserted handlers.
        /// </summary>
        public void remove_BreaklineVertexInsertedEvent(ITerrainEditEvents_BreaklineVertexInsertedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_BreaklineVertexInsertedEventDelegate != null) 
                                        && ((sinkHelper.m_BreaklineVertexInsertedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper carrying the BreaklineVertexDeleted delegate.
        /// </summary>
        public void add_BreaklineVertexDeletedEvent(ITerrainEditEvents_BreaklineVertexDeletedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_BreaklineVertexDeletedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removal counterpart for BreaklineVertexDeleted handlers.
        /// </summary>
        public void remove_BreaklineVertexDeletedEvent(ITerrainEditEvents_BreaklineVertexDeletedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_BreaklineVertexDeletedEventDelegate != null) 
                                        && ((sinkHelper.m_BreaklineVertexDeletedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper carrying the BreaklineVertexMoved delegate.
        /// </summary>
        public void add_BreaklineVertexMovedEvent(ITerrainEditEvents_BreaklineVertexMovedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_BreaklineVertexMovedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removal counterpart for BreaklineVertexMoved handlers.
        /// </summary>
        public void remove_BreaklineVertexMovedEvent(ITerrainEditEvents_BreaklineVertexMovedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_BreaklineVertexMovedEventDelegate != null) 
                                        && ((sinkHelper.m_BreaklineVertexMovedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper carrying the BreaklinePropsUpdated delegate.
        /// </summary>
        public void add_BreaklinePropsUpdatedEvent(ITerrainEditEvents_BreaklinePropsUpdatedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ITerrainEditEvents_SinkHelper sinkHelper = new ITerrainEditEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_BreaklinePropsUpdatedEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removal counterpart for BreaklinePropsUpdated handlers. As in every remove_ method, a
        /// null list or an unmatched delegate leaves all state unchanged.
        /// </summary>
        public void remove_BreaklinePropsUpdatedEvent(ITerrainEditEvents_BreaklinePropsUpdatedEventEventHandler eventSink)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < cnt))
                    {
                        for (
                        ; true; 
                        )
                        {
                            ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_BreaklinePropsUpdatedEventDelegate != null) 
                                        && ((sinkHelper.m_BreaklinePropsUpdatedEventDelegate == eventSink) 
                                        && Convert.ToBoolean(255))))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((cnt > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                            if ((index >= cnt))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only casts and stores the container, which throws InvalidCastException if the object is
        /// not an IConnectionPointContainer. No COM call is made until the first add_ method runs.
        /// </summary>
        public ITerrainEditEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every remaining helper, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // A null connection point means nothing is advised (never subscribed, all removed,
                // or already disposed), so a repeated Dispose skips straight to SuppressFinalize.
                if ((m_ConnectionPoint != null))
                {
                    // Given the paired fields, the list is non-null here, and each stored cookie
                    // is passed to Unadvise in list order.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < cnt); index = (index + 1))
                    {
                        ITerrainEditEvents_SinkHelper sinkHelper = ((ITerrainEditEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // The provider stays usable after this: a later add_ call finds
                    // m_ConnectionPoint null and runs Init again on the stored container.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock and on every call, including when nothing was advised.
            GC.SuppressFinalize(this);
        }
    }
}
