/*
 * Bridges .NET subscriptions for four command manager events to a single COM connection point:
 * before and after a tool change, and before and after a command executes. Every add, whatever the
 * event, creates its own sink helper with only that event's delegate field set, advises it and
 * stores it with its cookie in one shared list. Each remove scans that list for the first helper
 * whose field for its event equals the given delegate, unadvises it and drops it. The connection
 * point is fetched on the first add and released when the shared list empties. Adds, removes and
 * the finalizer serialize on the instance's monitor.
 */
namespace SelviZa.TALMETRA.Interop
{
  using System; 
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Threading;
  using System.Runtime.InteropServices.ComTypes;

  internal sealed partial class ILGGMCommandManagerEvents_EventProvider: ILGGMCommandManagerEvents_Event, IDisposable
    {
    public  ILGGMCommandManagerEvents_EventProvider(Object containerObject)
	    {
        // If the container does not implement IConnectionPointContainer, this cast throws, so a
        // bad object fails here rather than at the first subscription.
        m_ConnectionPointContainer = (IConnectionPointContainer) containerObject;
	    }

    private void Init()
	    {
	    IConnectionPoint tmpConnectionPoint = null;
      // The GUID identifies the outgoing event interface that all four events share.
      // FindConnectionPoint returns its connection point through the out parameter.
      Guid tmpIID = new Guid(0x03b327db, 0x273a, 0x4800, 0xbc, 0xd, 0xbf, 0xb9, 0xb, 0xf4, 0x6, 0x59);
	    m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
	    m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;	
        // One list serves all four events, so its count reflects subscriptions across all of them,
        // not per event.
        m_aEventSinkHelpers = new ArrayList();
	    }

    public  void add_BeforeCurrentToolChange(ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler tmpDelegate)
      {
      Monitor.Enter(this);
      try
        {
        // Init runs on the first add of any of the four events, and again after the list was
        // emptied and the connection point released.
        if (null == m_ConnectionPoint)
          Init();
	      ILGGMCommandManagerEvents_SinkHelper tmpEventSinkHelper = new ILGGMCommandManagerEvents_SinkHelper();
        int tmpCookie = 0;
        // Advise hands the helper to the COM object as an event sink and returns a cookie
        // identifying this one subscription. If this call throws, the list is unchanged and the
        // finally block still releases the monitor.
        m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
        tmpEventSinkHelper.m_dwCookie = tmpCookie;
        tmpEventSinkHelper.m_BeforeCurrentToolChangeDelegate = tmpDelegate;
        // Subscribing the same delegate twice yields two helpers and two cookies, so it takes two
        // removes to drop both.
        m_aEventSinkHelpers.Add(tmpEventSinkHelper);
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void remove_BeforeCurrentToolChange(ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler tmpDelegate)
	    {
      Monitor.Enter(this);
      try
        {
        // Null when nothing was ever subscribed or everything was removed; removing then does
        // nothing.
        if (null != m_aEventSinkHelpers)
          {

          // The count covers helpers of all four events. Example: with one BeforeCurrentToolChange
          // helper and one AfterCurrentToolChange helper, removing the first sees a count of 2 and
          // keeps the connection point. Removing the second then sees 1 and releases it.
          int    tmpNumberSinks = m_aEventSinkHelpers.Count;
          for (int tmpIndex = 0; tmpIndex < tmpNumberSinks; tmpIndex++)
            {
            ILGGMCommandManagerEvents_SinkHelper tmpSink = (ILGGMCommandManagerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
          
            // Helpers made for other events have this field null and are skipped. Delegate
            // equality matches the same target and method, not only the same delegate instance.
            if
              (
	            (null != tmpSink.m_BeforeCurrentToolChangeDelegate) && 
	            (
	            tmpSink.m_BeforeCurrentToolChangeDelegate.Equals(tmpDelegate)
		        )

	            )
	          {
		        // The helper is removed from the list before it is unadvised. The loop then
		        // breaks, so the shifted indices are never read and only the first match is
		        // dropped.
		        m_aEventSinkHelpers.RemoveAt(tmpIndex);
		        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
		        if (1 == tmpNumberSinks)
		          {
			        Marshal.ReleaseComObject(m_ConnectionPoint); 
			        m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
		          }
		        break;
	            }
            }
          }
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void add_AfterCurrentToolChange(ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler tmpDelegate)
      {
      Monitor.Enter(this);
      try
        {
        // This uses the same on-demand lookup as the other adds; which event subscribes first does
        // not matter.
        if (null == m_ConnectionPoint)
          Init();
	      ILGGMCommandManagerEvents_SinkHelper tmpEventSinkHelper = new ILGGMCommandManagerEvents_SinkHelper();
        int tmpCookie = 0;
        m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
        tmpEventSinkHelper.m_dwCookie = tmpCookie;
        tmpEventSinkHelper.m_AfterCurrentToolChangeDelegate = tmpDelegate;
        m_aEventSinkHelpers.Add(tmpEventSinkHelper);
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void remove_AfterCurrentToolChange(ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler tmpDelegate)
	    {
      Monitor.Enter(this);
      try
        {
        if (null != m_aEventSinkHelpers)
          {

          int    tmpNumberSinks = m_aEventSinkHelpers.Count;
          for (int tmpIndex = 0; tmpIndex < tmpNumberSinks; tmpIndex++)
            {
            ILGGMCommandManagerEvents_SinkHelper tmpSink = (ILGGMCommandManagerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
          
            // Only helpers created by add_AfterCurrentToolChange have this field set, so a
            // delegate registered for another event never matches here, even if it is equal.
            if
              (
	            (null != tmpSink.m_AfterCurrentToolChangeDelegate) && 
	            (
	            tmpSink.m_AfterCurrentToolChangeDelegate.Equals(tmpDelegate)
		        )

	            )
	          {
		        m_aEventSinkHelpers.RemoveAt(tmpIndex);
		        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
		        if (1 == tmpNumberSinks)
		          {
			        Marshal.ReleaseComObject(m_ConnectionPoint); 
			        m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
		          }
		        break;
	            }
            }
          }
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void add_BeforeCommandExecute(ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler tmpDelegate)
      {
      Monitor.Enter(this);
      try
        {
        if (null == m_ConnectionPoint)
          Init();
	      ILGGMCommandManagerEvents_SinkHelper tmpEventSinkHelper = new ILGGMCommandManagerEvents_SinkHelper();
        int tmpCookie = 0;
        m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
        tmpEventSinkHelper.m_dwCookie = tmpCookie;
        tmpEventSinkHelper.m_BeforeCommandExecuteDelegate = tmpDelegate;
        m_aEventSinkHelpers.Add(tmpEventSinkHelper);
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void remove_BeforeCommandExecute(ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler tmpDelegate)
	    {
      Monitor.Enter(this);
      try
        {
        if (null != m_aEventSinkHelpers)
          {

          int    tmpNumberSinks = m_aEventSinkHelpers.Count;
          for (int tmpIndex = 0; tmpIndex < tmpNumberSinks; tmpIndex++)
            {
            ILGGMCommandManagerEvents_SinkHelper tmpSink = (ILGGMCommandManagerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
          
            // A delegate that matches no helper leaves the list and the connection point
            // untouched, and no error is raised.
            if
              (
	            (null != tmpSink.m_BeforeCommandExecuteDelegate) && 
	            (
	            tmpSink.m_BeforeCommandExecuteDelegate.Equals(tmpDelegate)
		        )

	            )
	          {
		        m_aEventSinkHelpers.RemoveAt(tmpIndex);
		        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
		        if (1 == tmpNumberSinks)
		          {
			        Marshal.ReleaseComObject(m_ConnectionPoint); 
			        m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
		          }
		        break;
	            }
            }
          }
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void add_AfterCommandExecute(ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler tmpDelegate)
      {
      Monitor.Enter(this);
      try
        {
        if (null == m_ConnectionPoint)
          Init();
	      ILGGMCommandManagerEvents_SinkHelper tmpEventSinkHelper = new ILGGMCommandManagerEvents_SinkHelper();
        int tmpCookie = 0;
        m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
        tmpEventSinkHelper.m_dwCookie = tmpCookie;
        // Only this field is set; the other three delegate fields of the helper stay null.
        tmpEventSinkHelper.m_AfterCommandExecuteDelegate = tmpDelegate;
        m_aEventSinkHelpers.Add(tmpEventSinkHelper);
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void remove_AfterCommandExecute(ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler tmpDelegate)
	    {
      Monitor.Enter(this);
      try
        {
        if (null != m_aEventSinkHelpers)
          {

          int    tmpNumberSinks = m_aEventSinkHelpers.Count;
          for (int tmpIndex = 0; tmpIndex < tmpNumberSinks; tmpIndex++)
            {
            ILGGMCommandManagerEvents_SinkHelper tmpSink = (ILGGMCommandManagerEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
          
            if
              (
	            (null != tmpSink.m_AfterCommandExecuteDelegate) && 
	            (
	            tmpSink.m_AfterCommandExecuteDelegate.Equals(tmpDelegate)
		        )

	            )
	          {
		        m_aEventSinkHelpers.RemoveAt(tmpIndex);
		        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
		        if (1 == tmpNumberSinks)
		          {
			        Marshal.ReleaseComObject(m_ConnectionPoint); 
			        m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
		          }
		        break;
	            }
            }
          }
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

            /// <summary>
            /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
            /// through reflection.
            /// </summary>
            ~ILGGMCommandManagerEvents_EventProvider()
            {
                lock (this)
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (ILGGMCommandManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }

            public void Dispose()
            {
                // Runs the finalizer body by reflection to unadvise and release now, then
                // suppresses finalization so the garbage collector does not run it again. After
                // Dispose, an add starts over through Init.
                GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
                GC.SuppressFinalize(this);
            }

      IConnectionPointContainer   m_ConnectionPointContainer;
      ArrayList                   m_aEventSinkHelpers;
      IConnectionPoint            m_ConnectionPoint;
  }

}
