/*
 * Bridges .NET subscriptions for the ReportProgress and QueryCancel events to one COM connection
 * point. Each add creates a sink helper carrying just that event's delegate, advises it and stores
 * it with its cookie in a list shared by both events. Each remove unadvises and drops the first
 * helper whose field for its event equals the given delegate. The connection point is looked up on
 * the first add and released once the shared list becomes empty. Adds, removes and the finalizer
 * all take the instance monitor.
 */
namespace SelviZa.TALMETRA.Interop
{
  using System; 
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Threading;
  using System.Runtime.InteropServices.ComTypes;

  internal sealed partial class IProgressEvents_EventProvider: IProgressEvents_Event, IDisposable
    {
    public  IProgressEvents_EventProvider(Object containerObject)
	    {
        m_ConnectionPointContainer = (IConnectionPointContainer) containerObject;
	    }

    private void Init()
	    {
	    IConnectionPoint tmpConnectionPoint = null;
      // The GUID names the outgoing event interface, and the connection point found for it serves
      // both events.
      Guid tmpIID = new Guid(0xb67a915d, 0xe093, 0x41b1, 0xa2, 0x5b, 0xbb, 0xc0, 0xa1, 0x5f, 0x86, 0x73);
	    m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
	    m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;	
        m_aEventSinkHelpers = new ArrayList();
	    }

    public  void add_ReportProgress(IProgressEvents_ReportProgressEventHandler tmpDelegate)
      {
      Monitor.Enter(this);
      try
        {
        if (null == m_ConnectionPoint)
          Init();
	      IProgressEvents_SinkHelper tmpEventSinkHelper = new IProgressEvents_SinkHelper();
        int tmpCookie = 0;
        // The returned cookie is stored on the helper because Unadvise needs it to end exactly
        // this subscription.
        m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
        tmpEventSinkHelper.m_dwCookie = tmpCookie;
        tmpEventSinkHelper.m_ReportProgressDelegate = tmpDelegate;
        m_aEventSinkHelpers.Add(tmpEventSinkHelper);
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void remove_ReportProgress(IProgressEvents_ReportProgressEventHandler tmpDelegate)
	    {
      Monitor.Enter(this);
      try
        {
        if (null != m_aEventSinkHelpers)
          {

          // Counts helpers for both events. Example: one ReportProgress helper and one QueryCancel
          // helper give 2, so removing ReportProgress keeps the connection point for QueryCancel.
          int    tmpNumberSinks = m_aEventSinkHelpers.Count;
          for (int tmpIndex = 0; tmpIndex < tmpNumberSinks; tmpIndex++)
            {
            IProgressEvents_SinkHelper tmpSink = (IProgressEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
          
            // A QueryCancel helper has this field null and is skipped; only the first equal
            // delegate is removed.
            if
              (
	            (null != tmpSink.m_ReportProgressDelegate) && 
	            (
	            tmpSink.m_ReportProgressDelegate.Equals(tmpDelegate)
		        )

	            )
	          {
		        m_aEventSinkHelpers.RemoveAt(tmpIndex);
		        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
		        // Reaching 1 means this was the last helper of either event. The connection point
		        // is released and both fields are nulled, so a later add calls Init again.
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

    public  void add_QueryCancel(IProgressEvents_QueryCancelEventHandler tmpDelegate)
      {
      Monitor.Enter(this);
      try
        {
        // The first add of either event performs the lookup; later adds reuse the same connection
        // point.
        if (null == m_ConnectionPoint)
          Init();
	      IProgressEvents_SinkHelper tmpEventSinkHelper = new IProgressEvents_SinkHelper();
        int tmpCookie = 0;
        m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
        tmpEventSinkHelper.m_dwCookie = tmpCookie;
        tmpEventSinkHelper.m_QueryCancelDelegate = tmpDelegate;
        m_aEventSinkHelpers.Add(tmpEventSinkHelper);
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void remove_QueryCancel(IProgressEvents_QueryCancelEventHandler tmpDelegate)
	    {
      Monitor.Enter(this);
      try
        {
        if (null != m_aEventSinkHelpers)
          {

          int    tmpNumberSinks = m_aEventSinkHelpers.Count;
          for (int tmpIndex = 0; tmpIndex < tmpNumberSinks; tmpIndex++)
            {
            IProgressEvents_SinkHelper tmpSink = (IProgressEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
          
            if
              (
	            (null != tmpSink.m_QueryCancelDelegate) && 
	            (
	            tmpSink.m_QueryCancelDelegate.Equals(tmpDelegate)
		        )

	            )
	          {
		        m_aEventSinkHelpers.RemoveAt(tmpIndex);
		        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
		        // The same release rule applies as for ReportProgress, since the count spans both
		        // events.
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
            ~IProgressEvents_EventProvider()
            {
                lock (this)
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (IProgressEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }

            public void Dispose()
            {
                // Calling Finalize by reflection unadvises every remaining helper immediately;
                // SuppressFinalize then keeps the garbage collector from repeating that work.
                GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
                GC.SuppressFinalize(this);
            }

      /// <summary>
      /// The container comes from the constructor and is kept for every later Init. The list and
      /// connection point are null until the first add and after the last remove.
      /// </summary>
      IConnectionPointContainer   m_ConnectionPointContainer;
      ArrayList                   m_aEventSinkHelpers;
      IConnectionPoint            m_ConnectionPoint;
  }

}
