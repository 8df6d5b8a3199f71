/*
 * Connects .NET delegates to COM connection-point events for five event interfaces. Each provider
 * class wraps an object cast to IConnectionPointContainer and looks up its connection point
 * lazily, on the first add. For every added delegate it creates a sink helper, registers it with
 * Advise and keeps the helper and its cookie in a list. Removing a delegate unadvises the first
 * matching helper; when the last helper goes, the connection point is released and the state is
 * reset, so a later add starts over. The finalizer, which Dispose also runs, unadvises any helpers
 * that remain, and every state change happens under the monitor of the provider instance.
 */
namespace SelviZa.TALMETRA.Interop
{
  internal sealed partial class INumberCtlEvents_EventProvider : INumberCtlEvents_Event, System.IDisposable
  {
    /// <summary>
    /// Source of connection points. The constructor sets it once and nothing clears it, so Init can
    /// run again after a full teardown.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Sink helpers that are currently advised, shared by both events of this provider. It is null
    /// before the first add and after the last remove, in step with m_ConnectionPoint.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// A null value means no handler is registered; the add accessors use that as the signal to
    /// call Init.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// This method is called when the first event handler gets added.
    /// This method finds the right connection point using the connection point container
    /// and sets m_ConnectionPoint member.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // Interface ID of the event interface whose connection point is requested; the container
      // matches it against the connection points it exposes.
      System.Guid tmpGUID = new System.Guid(new byte[] {109, 247, 246, 242, 124, 179, 38, 64, 139, 205, 77, 162, 221, 184, 47, 15});
      // If this call throws, neither field is assigned, so the next add tries the lookup again.
      m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out tmp);

      // Set together with the new list; remove_* and the finalizer clear both fields at once.
      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;			// This variable is kept so
      // that we could unhook
      // events.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }


    /// <summary>
    /// Each call, even with a delegate that was already added, gets its own sink helper and Advise
    /// cookie, so adding the same delegate twice makes two registrations that need two removes.
    /// </summary>
    public void add_Input(INumberCtlEvents_InputEventHandler p_InputDelegate)
    {
      // Locks on the instance, the same monitor the finalizer takes with lock(this), so adds,
      // removes and teardown do not interleave.
      System.Threading.Monitor.Enter(this);
      try
      {
        // The lookup happens only on the first add, or on the first add after the last handler was
        // removed.
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        INumberCtlEvents_SinkHelper tmpSinkHelper = new INumberCtlEvents_SinkHelper();
        int tmpCookie;
        // Advise registers the helper as the sink and returns a cookie. If it throws, the finally
        // still releases the lock and the helper is not recorded.
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        // Unadvise needs this cookie later to detach this exact helper.
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_InputDelegate = p_InputDelegate;

        // The helper is recorded only after Advise returned, so each list entry carries a cookie
        // from Advise.
        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Finds the first helper whose Input delegate is equal to the argument by Delegate.Equals,
    /// detaches it and stops. A delegate that was never added, or a call made while no handler
    /// exists, changes nothing.
    /// </summary>
    public void remove_Input(INumberCtlEvents_InputEventHandler p_InputDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        // A null list means no handler is registered, so there is nothing to remove.
        if(m_aEventSinkHelpers != null)
        {
          // The count is taken before any removal; the loop breaks right after RemoveAt, so the
          // old bound is never used on the shortened list.
          int tmpCount = m_aEventSinkHelpers.Count;
          INumberCtlEvents_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (INumberCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
            // Helpers created for Dirtied have no Input delegate, and the null check skips them.
            if(tmpSinkHelper.m_InputDelegate != null && tmpSinkHelper.m_InputDelegate.Equals(p_InputDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              // Uses the cookie saved by add_Input to detach this helper from the connection
              // point.
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              // tmpCount is the size before removal, so 1 means the list is now empty. Example:
              // with two handlers added, the first remove sees 2 and keeps the connection point;
              // the second sees 1 and releases it.
              if(tmpCount == 1)
              {
                // Releases the runtime wrapper of the connection point. Both fields then go null,
                // so the next add runs Init again.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }

              // Only the first match is removed; a duplicate registration stays until another
              // remove.
              break;
            }
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Follows the same registration path as add_Input, but the helper carries a Dirtied delegate;
    /// helpers for both events share one list and one connection point.
    /// </summary>
    public void add_Dirtied(INumberCtlEvents_DirtiedEventHandler p_DirtiedDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        INumberCtlEvents_SinkHelper tmpSinkHelper = new INumberCtlEvents_SinkHelper();
        int tmpCookie;
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_DirtiedDelegate = p_DirtiedDelegate;

        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Mirrors remove_Input, but matches on the Dirtied delegate field only.
    /// </summary>
    public void remove_Dirtied(INumberCtlEvents_DirtiedEventHandler p_DirtiedDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_aEventSinkHelpers != null)
        {
          int tmpCount = m_aEventSinkHelpers.Count;
          INumberCtlEvents_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (INumberCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
            if(tmpSinkHelper.m_DirtiedDelegate != null && tmpSinkHelper.m_DirtiedDelegate.Equals(p_DirtiedDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              // The count covers helpers of both events. Example: one Input and one Dirtied
              // handler give 2 here, so removing the Dirtied one keeps the connection point for
              // the Input handler.
              if(tmpCount == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        System.Threading.Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Only casts the object to IConnectionPointContainer; an object that does not support it makes
    /// the cast throw InvalidCastException. No connection point is looked up until the first add.
    /// </summary>
    public INumberCtlEvents_EventProvider(object objectPtr)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objectPtr;
    }
    /// <summary>
    /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
    /// through reflection.
    /// </summary>
    ~INumberCtlEvents_EventProvider()
    {
      // Takes the same monitor as the accessors, so teardown waits for any add or remove in
      // progress.
      lock (this)
      {
        // A null connection point means no handler is registered or teardown already ran, so a
        // second run of this body does nothing.
        if (m_ConnectionPoint != null)
        {
          // Each remaining helper is detached with its own cookie before the connection point is
          // released.
          foreach (INumberCtlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
    }

    public void Dispose()
    {
      // The C# destructor is the protected Finalize method, hence the NonPublic lookup; invoking
      // it runs the teardown now instead of at garbage collection.
      GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      // The teardown has already run, so the collector is told not to call the finalizer again.
      System.GC.SuppressFinalize(this);
    }
  }

  internal sealed partial class IERasterStatus_EventProvider : IERasterStatus_Event, System.IDisposable
  {
    /// <summary>
    /// Set once by the constructor and kept through teardowns, so Init can look up the connection
    /// point again later.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One shared list for the helpers of all four events; it is null exactly when
    /// m_ConnectionPoint is null after a remove or teardown.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// This method is called when the first event handler gets added.
    /// This method finds the right connection point using the connection point container
    /// and sets m_ConnectionPoint member.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // Interface ID of this provider's event interface; each provider class passes its own ID to
      // FindConnectionPoint.
      System.Guid tmpGUID = new System.Guid(new byte[] {128, 204, 75, 206, 88, 39, 211, 17, 128, 206, 0, 80, 4, 98, 233, 85});
      m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out tmp);

      // Set together with the fresh list; a throw from FindConnectionPoint above leaves both
      // unset.
      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;			// This variable is kept so
      // that we could unhook
      // events.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }


    /// <summary>
    /// Creates and advises a new helper carrying only the UpdateTaskName delegate; repeated adds of
    /// one delegate make separate registrations.
    /// </summary>
    public void add_UpdateTaskName(IERasterStatus_UpdateTaskNameEventHandler p_UpdateTaskNameDelegate)
    {
      // Same instance monitor as lock(this) in the finalizer, so list changes and teardown are
      // serialized.
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        IERasterStatus_SinkHelper tmpSinkHelper = new IERasterStatus_SinkHelper();
        int tmpCookie;
        // If Advise throws, the helper is dropped and the lock is still released by the finally.
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        // The cookie must be kept for the Unadvise call in the remove accessor and in the
        // finalizer.
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_UpdateTaskNameDelegate = p_UpdateTaskNameDelegate;

        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Detaches the first helper whose UpdateTaskName delegate equals the argument; unmatched or
    /// absent delegates leave everything unchanged.
    /// </summary>
    public void remove_UpdateTaskName(IERasterStatus_UpdateTaskNameEventHandler p_UpdateTaskNameDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_aEventSinkHelpers != null)
        {
          // Size before removal; the break after the match keeps the loop from indexing the
          // shortened list.
          int tmpCount = m_aEventSinkHelpers.Count;
          IERasterStatus_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (IERasterStatus_SinkHelper) m_aEventSinkHelpers[i];
            // Helpers for QueryCancel, UpdateTaskStatus and ResetCancel have a null UpdateTaskName
            // delegate and are skipped here.
            if(tmpSinkHelper.m_UpdateTaskNameDelegate != null && tmpSinkHelper.m_UpdateTaskNameDelegate.Equals(p_UpdateTaskNameDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              // The count spans all four events. Example: with one UpdateTaskName and one
              // QueryCancel handler, removing either sees 2 and keeps the connection point;
              // removing the other then sees 1 and releases it.
              if(tmpCount == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Registers a QueryCancel handler through the same path, adding to the shared helper list.
    /// </summary>
    public void add_QueryCancel(IERasterStatus_QueryCancelEventHandler p_QueryCancelDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        IERasterStatus_SinkHelper tmpSinkHelper = new IERasterStatus_SinkHelper();
        int tmpCookie;
        // Adds one more sink on the connection point already found; the connection point is looked
        // up only once per active period.
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_QueryCancelDelegate = p_QueryCancelDelegate;

        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Matches on the QueryCancel delegate field only, removing the first equal one.
    /// </summary>
    public void remove_QueryCancel(IERasterStatus_QueryCancelEventHandler p_QueryCancelDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_aEventSinkHelpers != null)
        {
          int tmpCount = m_aEventSinkHelpers.Count;
          IERasterStatus_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (IERasterStatus_SinkHelper) m_aEventSinkHelpers[i];
            if(tmpSinkHelper.m_QueryCancelDelegate != null && tmpSinkHelper.m_QueryCancelDelegate.Equals(p_QueryCancelDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              // Reaching 1 here means this was the only helper of any event, so the connection
              // point goes and the next add starts over in Init.
              if(tmpCount == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Registers an UpdateTaskStatus handler; its helper joins the same list as the helpers of the
    /// other three events.
    /// </summary>
    public void add_UpdateTaskStatus(IERasterStatus_UpdateTaskStatusEventHandler p_UpdateTaskStatusDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        IERasterStatus_SinkHelper tmpSinkHelper = new IERasterStatus_SinkHelper();
        int tmpCookie;
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_UpdateTaskStatusDelegate = p_UpdateTaskStatusDelegate;

        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Matches on the UpdateTaskStatus field and removes only the first match.
    /// </summary>
    public void remove_UpdateTaskStatus(IERasterStatus_UpdateTaskStatusEventHandler p_UpdateTaskStatusDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_aEventSinkHelpers != null)
        {
          int tmpCount = m_aEventSinkHelpers.Count;
          IERasterStatus_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (IERasterStatus_SinkHelper) m_aEventSinkHelpers[i];
            if(tmpSinkHelper.m_UpdateTaskStatusDelegate != null && tmpSinkHelper.m_UpdateTaskStatusDelegate.Equals(p_UpdateTaskStatusDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              if(tmpCount == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Registers a ResetCancel handler with its own helper and cookie.
    /// </summary>
    public void add_ResetCancel(IERasterStatus_ResetCancelEventHandler p_ResetCancelDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        IERasterStatus_SinkHelper tmpSinkHelper = new IERasterStatus_SinkHelper();
        int tmpCookie;
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_ResetCancelDelegate = p_ResetCancelDelegate;

        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Matches on the ResetCancel field; a call made while the list is null returns without effect.
    /// </summary>
    public void remove_ResetCancel(IERasterStatus_ResetCancelEventHandler p_ResetCancelDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_aEventSinkHelpers != null)
        {
          int tmpCount = m_aEventSinkHelpers.Count;
          IERasterStatus_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (IERasterStatus_SinkHelper) m_aEventSinkHelpers[i];
            if(tmpSinkHelper.m_ResetCancelDelegate != null && tmpSinkHelper.m_ResetCancelDelegate.Equals(p_ResetCancelDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              if(tmpCount == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        System.Threading.Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Casts to IConnectionPointContainer, throwing InvalidCastException if the object does not
    /// support it; the connection point is not looked up here.
    /// </summary>
    public IERasterStatus_EventProvider(object objectPtr)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objectPtr;
    }
    /// <summary>
    /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
    /// through reflection.
    /// </summary>
    ~IERasterStatus_EventProvider()
    {
      // Shares the monitor with all eight accessors of this class.
      lock (this)
      {
        if (m_ConnectionPoint != null)
        {
          // Unadvises helpers of every event type with their stored cookies before releasing the
          // connection point.
          foreach (IERasterStatus_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
    }

    public void Dispose()
    {
      // Runs the destructor body now through reflection; afterwards m_ConnectionPoint is null, so
      // a repeated Dispose does nothing inside it.
      GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      // Keeps the collector from running the teardown a second time.
      System.GC.SuppressFinalize(this);
    }
  }

  internal sealed partial class IThumbWheelCtlEvents_EventProvider : IThumbWheelCtlEvents_Event, System.IDisposable
  {
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds the advised OnValueChanged helpers; null whenever no handler is registered.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// This method is called when the first event handler gets added.
    /// This method finds the right connection point using the connection point container
    /// and sets m_ConnectionPoint member.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // Interface ID of this provider's event interface, passed to FindConnectionPoint.
      System.Guid tmpGUID = new System.Guid(new byte[] {133, 241, 14, 229, 128, 245, 38, 79, 165, 17, 194, 0, 136, 30, 12, 133});
      m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out tmp);

      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;			// This variable is kept so
      // that we could unhook
      // events.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }


    /// <summary>
    /// Each call advises a new helper even for a delegate already added, so the same delegate may
    /// be registered more than once.
    /// </summary>
    public void add_OnValueChanged(IThumbWheelCtlEvents_OnValueChangedEventHandler p_OnValueChangedDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        IThumbWheelCtlEvents_SinkHelper tmpSinkHelper = new IThumbWheelCtlEvents_SinkHelper();
        int tmpCookie;
        // A throw from Advise leaves the list unchanged, and the finally releases the lock.
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_OnValueChangedDelegate = p_OnValueChangedDelegate;

        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first helper whose OnValueChanged delegate equals the argument; with only one
    /// event kind here, every helper has this field set.
    /// </summary>
    public void remove_OnValueChanged(IThumbWheelCtlEvents_OnValueChangedEventHandler p_OnValueChangedDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_aEventSinkHelpers != null)
        {
          int tmpCount = m_aEventSinkHelpers.Count;
          IThumbWheelCtlEvents_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (IThumbWheelCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
            if(tmpSinkHelper.m_OnValueChangedDelegate != null && tmpSinkHelper.m_OnValueChangedDelegate.Equals(p_OnValueChangedDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              // Size before removal; 1 means the removed helper was the last, so the connection
              // point is released and the fields reset.
              if(tmpCount == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        System.Threading.Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Stores the container only; Init runs on the first add.
    /// </summary>
    public IThumbWheelCtlEvents_EventProvider(object objectPtr)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objectPtr;
    }
    /// <summary>
    /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
    /// through reflection.
    /// </summary>
    ~IThumbWheelCtlEvents_EventProvider()
    {
      lock (this)
      {
        // Skips the body when no handler is registered or teardown has already run.
        if (m_ConnectionPoint != null)
        {
          foreach (IThumbWheelCtlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
    }

    public void Dispose()
    {
      // Calls the protected Finalize through reflection so the connection point is released now.
      GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      System.GC.SuppressFinalize(this);
    }
  }

  internal sealed partial class IEventManagerEvents_EventProvider : IEventManagerEvents_Event, System.IDisposable
  {
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds helpers for eventOccured handlers; cleared to null when the last one is removed.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// This method is called when the first event handler gets added.
    /// This method finds the right connection point using the connection point container
    /// and sets m_ConnectionPoint member.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // Interface ID of this provider's event interface, passed to FindConnectionPoint.
      System.Guid tmpGUID = new System.Guid(new byte[] {160, 110, 128, 216, 224, 81, 112, 71, 157, 64, 100, 124, 143, 17, 158, 232});
      m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out tmp);

      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;			// This variable is kept so
      // that we could unhook
      // events.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }


    /// <summary>
    /// Advises a new helper carrying the eventOccured delegate; each call adds a registration of
    /// its own.
    /// </summary>
    public void add_eventOccured(IEventManagerEvents_eventOccuredEventHandler p_eventOccuredDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        IEventManagerEvents_SinkHelper tmpSinkHelper = new IEventManagerEvents_SinkHelper();
        int tmpCookie;
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        // Kept so that remove_eventOccured and the finalizer can call Unadvise for this helper.
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_eventOccuredDelegate = p_eventOccuredDelegate;

        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Detaches the first helper whose eventOccured delegate equals the argument and stops.
    /// </summary>
    public void remove_eventOccured(IEventManagerEvents_eventOccuredEventHandler p_eventOccuredDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_aEventSinkHelpers != null)
        {
          int tmpCount = m_aEventSinkHelpers.Count;
          IEventManagerEvents_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (IEventManagerEvents_SinkHelper) m_aEventSinkHelpers[i];
            if(tmpSinkHelper.m_eventOccuredDelegate != null && tmpSinkHelper.m_eventOccuredDelegate.Equals(p_eventOccuredDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              // tmpCount was taken before RemoveAt, so 1 means the list just became empty.
              if(tmpCount == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        System.Threading.Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Stores the container only; an unsupported object makes the cast throw InvalidCastException.
    /// </summary>
    public IEventManagerEvents_EventProvider(object objectPtr)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objectPtr;
    }
    /// <summary>
    /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
    /// through reflection.
    /// </summary>
    ~IEventManagerEvents_EventProvider()
    {
      lock (this)
      {
        if (m_ConnectionPoint != null)
        {
          // Unadvises each helper left in the list before the connection point is released.
          foreach (IEventManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
    }

    public void Dispose()
    {
      // The destructor body runs now under lock(this); a later call finds m_ConnectionPoint null
      // and does nothing.
      GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      System.GC.SuppressFinalize(this);
    }
  }

  internal sealed partial class IColorCtlEvents_EventProvider : IColorCtlEvents_Event, System.IDisposable
  {
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Helpers for Input handlers of this provider; null before the first add and after the last
    /// remove.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// This method is called when the first event handler gets added.
    /// This method finds the right connection point using the connection point container
    /// and sets m_ConnectionPoint member.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // Interface ID of this provider's event interface, passed to FindConnectionPoint.
      System.Guid tmpGUID = new System.Guid(new byte[] {99, 214, 186, 232, 252, 6, 151, 66, 142, 246, 251, 96, 22, 34, 62, 109});
      m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out tmp);

      m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;			// This variable is kept so
      // that we could unhook
      // events.
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }


    /// <summary>
    /// Registers an Input handler with its own helper and Advise cookie, calling Init first if no
    /// connection point is held.
    /// </summary>
    public void add_Input(IColorCtlEvents_InputEventHandler p_InputDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_ConnectionPoint == null)
        {
          this.Init();
        }
        IColorCtlEvents_SinkHelper tmpSinkHelper = new IColorCtlEvents_SinkHelper();
        int tmpCookie;
        // The returned cookie identifies this registration for Unadvise.
        m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
        tmpSinkHelper.m_dwCookie = tmpCookie;

        // Delegate that is used to pass an event back to the client
        tmpSinkHelper.m_InputDelegate = p_InputDelegate;

        m_aEventSinkHelpers.Add(tmpSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Removes the first helper whose Input delegate equals the argument; a second equal
    /// registration stays in place.
    /// </summary>
    public void remove_Input(IColorCtlEvents_InputEventHandler p_InputDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if(m_aEventSinkHelpers != null)
        {
          int tmpCount = m_aEventSinkHelpers.Count;
          IColorCtlEvents_SinkHelper tmpSinkHelper;
          for(int i = 0; i < tmpCount; i++)
          {
            tmpSinkHelper = (IColorCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
            if(tmpSinkHelper.m_InputDelegate != null && tmpSinkHelper.m_InputDelegate.Equals(p_InputDelegate))
            {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

              // 1 is the size before removal, so the connection point is released only when this
              // was the last helper.
              if(tmpCount == 1)
              {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        System.Threading.Monitor.Exit(this);
      }
    }
    /// <summary>
    /// Stores the container; nothing is advised until the first add.
    /// </summary>
    public IColorCtlEvents_EventProvider(object objectPtr)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objectPtr;
    }
    /// <summary>
    /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
    /// through reflection.
    /// </summary>
    ~IColorCtlEvents_EventProvider()
    {
      lock (this)
      {
        // Teardown acts only while a connection point is held.
        if (m_ConnectionPoint != null)
        {
          foreach (IColorCtlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
    }

    public void Dispose()
    {
      // Invokes the protected Finalize to release the connection point at once, then suppresses
      // the later finalizer call.
      GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      System.GC.SuppressFinalize(this);
    }
  }
}
