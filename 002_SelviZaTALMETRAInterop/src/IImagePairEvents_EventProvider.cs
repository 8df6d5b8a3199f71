/*
 * Bridges .NET subscriptions for the EpipolarUpdated event to a COM connection point. Each add
 * creates a new sink helper, advises it on the connection point and keeps it, with its cookie, in
 * a list. Each remove finds the first helper holding an equal delegate, unadvises it and drops it.
 * The connection point is looked up on the first add and released when the last helper is removed,
 * so it can be fetched again later. All of this runs under the provider instance's monitor, which
 * the finalizer also locks.
 */
namespace SelviZa.TALMETRA.Interop
{
  using System; 
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Threading;
  using System.Runtime.InteropServices.ComTypes;

  internal sealed partial class IImagePairEvents_EventProvider: IImagePairEvents_Event, IDisposable
    {
    public  IImagePairEvents_EventProvider(Object containerObject)
	    {
        // If the object is not a connection point container, this cast throws InvalidCastException
        // here. The container is kept for every later Init.
        m_ConnectionPointContainer = (IConnectionPointContainer) containerObject;
	    }

    private void Init()
	    {
	    IConnectionPoint tmpConnectionPoint = null;
      Guid tmpIID = new Guid(0x25714895, 0xcc67, 0x42d8, 0x91, 0x86, 0x90, 0xcc, 0x6, 0x55, 0xf2, 0x81);
	    // The GUID names the outgoing event interface whose connection point is requested.
	    m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
	    m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;	
        m_aEventSinkHelpers = new ArrayList();
	    }

    public  void add_EpipolarUpdated(IImagePairEvents_EpipolarUpdatedEventHandler tmpDelegate)
      {
      Monitor.Enter(this);
      try
        {
        // Null both before the first subscription and after the last one was removed, so Init
        // rebuilds the connection point and an empty list.
        if (null == m_ConnectionPoint)
          Init();
	      IImagePairEvents_SinkHelper tmpEventSinkHelper = new IImagePairEvents_SinkHelper();
        int tmpCookie = 0;
        m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
        // Unadvise needs the cookie from Advise later. If Advise throws, the helper is never added
        // to the list.
        tmpEventSinkHelper.m_dwCookie = tmpCookie;
        tmpEventSinkHelper.m_EpipolarUpdatedDelegate = tmpDelegate;
        m_aEventSinkHelpers.Add(tmpEventSinkHelper);
        }
      finally
        {
        Monitor.Exit(this);
        }
      }

    public  void remove_EpipolarUpdated(IImagePairEvents_EpipolarUpdatedEventHandler tmpDelegate)
	    {
      Monitor.Enter(this);
      try
        {
        if (null != m_aEventSinkHelpers)
          {

          int    tmpNumberSinks = m_aEventSinkHelpers.Count;
          for (int tmpIndex = 0; tmpIndex < tmpNumberSinks; tmpIndex++)
            {
            IImagePairEvents_SinkHelper tmpSink = (IImagePairEvents_SinkHelper) m_aEventSinkHelpers[tmpIndex];
          
            if
              (
	            (null != tmpSink.m_EpipolarUpdatedDelegate) && 
	            (
	            tmpSink.m_EpipolarUpdatedDelegate.Equals(tmpDelegate)
		        )

	            )
	          {
		        m_aEventSinkHelpers.RemoveAt(tmpIndex);
		        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
		        // A count of 1 before removal means the list is now empty, so the connection point
		        // is released and both fields go back to null.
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
            ~IImagePairEvents_EventProvider()
            {
                lock (this)
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (IImagePairEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }

            public void Dispose()
            {
                GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
                GC.SuppressFinalize(this);
            }

      IConnectionPointContainer   m_ConnectionPointContainer;
      ArrayList                   m_aEventSinkHelpers;
      IConnectionPoint            m_ConnectionPoint;
  }

}
