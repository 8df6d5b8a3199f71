/*
 * Adapts COM connection-point events to .NET event accessors for two event interfaces, with one
 * provider class per interface. Each provider gets the event source in its constructor and looks
 * up the matching connection point only when the first handler is added. Every add creates a new
 * sink helper holding that one delegate, advises it and keeps it with its cookie in a list. Every
 * remove finds the first helper holding an equal delegate and unadvises it; when the list becomes
 * empty the connection point is released, so the next add connects again. All accessors and the
 * cleanup lock on the provider instance itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SelviZa.TALMETRA.Interop
{
	#region Event Provider Class for IDockableWinCtlEvents
	internal sealed partial class IDockableWinCtlEvents_EventProvider : IDockableWinCtlEvents_Event, IDisposable
	{
		/// <summary>
		/// Event source given to the constructor; kept so Init can look up the connection point
		/// again after a release.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per added handler, in add order; null before the first add and again
		/// after the last remove or cleanup.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected; the add accessors test it to decide whether Init must run
		/// first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		#region Initialization
		// Intialization
		private void Init() 
		{
			IConnectionPoint icp = null;
			// Identifies the outgoing event interface this provider asks the container for.
			Guid rGuid = new Guid(0x0ad8c8b2, 0xb184,0x4334, 0x95, 0x13, 0x34, 0x07, 0xc8, 0xcd, 0xb9, 0x33);
			// The point for that interface comes back through icp; a failing HRESULT surfaces as
			// an exception, so the add that triggered Init does not complete.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref rGuid, out icp);
			this.m_ConnectionPoint = (IConnectionPoint)icp;		
			// A fresh list here keeps the list and the connection point created together, as they
			// are cleared together on release.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		#endregion

		#region IDockableWinCtlEvents_Event Members
		public void add_OnDrag(IDockableWinCtlEvents_OnDragEventHandler handler) 
		{			
			// The instance is the lock shared with the other accessors and the finalizer, so adds
			// and removes cannot interleave on the list or the connection point.
			System.Threading.Monitor.Enter(this);
			try 
			{
				// Nothing is looked up until a handler is added; after the last remove has
				// released the point, this runs Init again.
				if (m_ConnectionPoint == null) 
				{
					Init();
				}					
				// A new helper for each handler, even for the same delegate twice: two adds give
				// two helpers and two cookies, and each remove drops one.
				IDockableWinCtlEvents_SinkHelper eventSink = new IDockableWinCtlEvents_SinkHelper();
				int cookie;
				// Advise registers the helper with the source and returns the cookie that Unadvise
				// needs later; if Advise throws, the helper is never stored.
				m_ConnectionPoint.Advise(eventSink, out cookie);			
				eventSink.m_dwCookie = cookie;			
				// Only the OnDrag field is set, and remove_OnDrag matches on that field; the
				// helper's other delegate fields stay null.
				eventSink.m_OnDragDelegate = handler;			
				m_aEventSinkHelpers.Add(eventSink);
			} 
			finally 
			{
				// Exit in finally releases the lock even when Init or Advise throws.
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnDrag(IDockableWinCtlEvents_OnDragEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{					
				// A null list means nothing was added or all handlers were removed, so the remove
				// does nothing.
				if (m_aEventSinkHelpers != null) 
				{						
					// Count is read before any removal; the loop breaks right after RemoveAt, so
					// the shifted indices and stale count are never used.
					int helperCount = m_aEventSinkHelpers.Count;
					int currHelper;
					// Search sink helpers for 'handler'
					for( currHelper = 0;  currHelper < helperCount;  currHelper++ ) 
					{
						// Helpers created by add_OnDrop have a null OnDrag field, and the null
						// check below skips them.
						IDockableWinCtlEvents_SinkHelper eventSink = (IDockableWinCtlEvents_SinkHelper)m_aEventSinkHelpers[currHelper];
						// Have we found the sinkhelper for this delegate?
						if( ( eventSink.m_OnDragDelegate != null ) && (eventSink.m_OnDragDelegate.Equals(handler)))	
						{
							// Removing the SinkHelper from the list 				
							m_aEventSinkHelpers.RemoveAt(currHelper);							
							// removing the Sink from the connectionpoint						
							m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);							
							// Have all delegates been removed? --> release connectionpoint
							if (helperCount == 1)
							{
								// helperCount was taken before RemoveAt, so 1 means the list is
								// now empty. With helpers [A], removing A releases the point; with
								// [A, B], removing B leaves A connected.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;						
								m_aEventSinkHelpers = null;
							}						

							// Only the first matching helper is removed; a handler that is not
							// found leaves everything unchanged.
							break;
						}// if
					} // for
				} 		
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void add_OnDrop(IDockableWinCtlEvents_OnDropEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{
				if (m_ConnectionPoint == null) 
				{
					Init();
				}					
				// Same sequence as add_OnDrag, but the helper carries only the OnDrop delegate.
				IDockableWinCtlEvents_SinkHelper eventSink = new IDockableWinCtlEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(eventSink, out cookie);			
				eventSink.m_dwCookie = cookie;			
				eventSink.m_OnDropDelegate = handler;			
				m_aEventSinkHelpers.Add(eventSink);
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnDrop(IDockableWinCtlEvents_OnDropEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{					
				if (m_aEventSinkHelpers != null) 
				{						
					int helperCount = m_aEventSinkHelpers.Count;
					int currHelper;
					// Search sink helpers for 'handler'
					for( currHelper = 0;  currHelper < helperCount;  currHelper++ ) 
					{
						// Matches on the OnDrop field, so only helpers made by add_OnDrop can be
						// removed here.
						IDockableWinCtlEvents_SinkHelper eventSink = (IDockableWinCtlEvents_SinkHelper)m_aEventSinkHelpers[currHelper];
						// Have we found the sinkhelper for this delegate?
						if( ( eventSink.m_OnDropDelegate != null ) && (eventSink.m_OnDropDelegate.Equals(handler)))	
						{
							// Removing the SinkHelper from the list 				
							m_aEventSinkHelpers.RemoveAt(currHelper);							
							// removing the Sink from the connectionpoint						
							m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);							
							// Have all delegates been removed? --> release connectionpoint
							if (helperCount == 1)
							{
								// The count covers helpers for both OnDrag and OnDrop, so the
								// point stays held while a helper for either event remains.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;						
								m_aEventSinkHelpers = null;
							}						

							break;
						}// if
					} // for
				} 		
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		#endregion

		#region IDispose Members
		/// <summary>
		/// The argument must implement IConnectionPointContainer or the cast throws; no connection
		/// is made until the first add.
		/// </summary>
		public IDockableWinCtlEvents_EventProvider(Object objConnectionPointCont)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)objConnectionPointCont;			
		}

        /// <summary>
        /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
        /// through reflection.
        /// </summary>
        ~IDockableWinCtlEvents_EventProvider()
        {
            // Takes the same instance lock as the accessors, so cleanup cannot run in the middle
            // of an add or remove.
            lock (this)
            {
                // Null means nothing is connected, so a second run, such as a second Dispose, does
                // nothing.
                if (m_ConnectionPoint != null)
                {
                    // Each helper still in the list is unadvised by its own cookie before the
                    // point is released.
                    foreach (IDockableWinCtlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        public void Dispose()
        {
            // Finalize is protected, so it is looked up with the Instance and NonPublic flags; the
            // cleanup then runs synchronously on the caller's thread.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // The cleanup has already run, so the collector need not finalize this instance.
            GC.SuppressFinalize(this);
        }
        #endregion
	}
	#endregion


	#region Event Provider Class for IERasterError
	internal sealed partial class IERasterError_EventProvider : IERasterError_Event, IDisposable
	{
		/// <summary>
		/// Same role as in the first provider: the source whose container Init queries.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One helper per handler across VerboseError, TerseError and Log, so the point stays
		/// connected while any of the three has a handler.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		#region Initialization
		// Intialization
		private void Init() 
		{
			IConnectionPoint icp = null;
			// Identifies the error event interface this provider connects to.
			Guid rGuid = new Guid(0xfdf1e006, 0x5e28,0x11d3, 0x80, 0xea, 0x00, 0x50, 0x04, 0x62, 0xe9, 0x55);
			this.m_ConnectionPointContainer.FindConnectionPoint(ref rGuid, out icp);
			this.m_ConnectionPoint = (IConnectionPoint)icp;		
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		#endregion

		#region IERasterError_Event Members
		public void add_VerboseError(IERasterError_VerboseErrorEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{
				if (m_ConnectionPoint == null) 
				{
					Init();
				}					
				// Each add builds its own helper and cookie, as in the first provider.
				IERasterError_SinkHelper eventSink = new IERasterError_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(eventSink, out cookie);			
				eventSink.m_dwCookie = cookie;			
				// Only the VerboseError field is filled, which remove_VerboseError matches on.
				eventSink.m_VerboseErrorDelegate = handler;			
				m_aEventSinkHelpers.Add(eventSink);
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_VerboseError(IERasterError_VerboseErrorEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{					
				if (m_aEventSinkHelpers != null) 
				{						
					int helperCount = m_aEventSinkHelpers.Count;
					int currHelper;
					// Search sink helpers for 'handler'
					for( currHelper = 0;  currHelper < helperCount;  currHelper++ ) 
					{
						// Helpers made for TerseError or Log have a null VerboseError field and
						// are skipped.
						IERasterError_SinkHelper eventSink = (IERasterError_SinkHelper)m_aEventSinkHelpers[currHelper];
						// Have we found the sinkhelper for this delegate?
						if( ( eventSink.m_VerboseErrorDelegate != null ) && (eventSink.m_VerboseErrorDelegate.Equals(handler)))	
						{
							// Removing the SinkHelper from the list 				
							m_aEventSinkHelpers.RemoveAt(currHelper);							
							// removing the Sink from the connectionpoint						
							m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);							
							// Have all delegates been removed? --> release connectionpoint
							if (helperCount == 1)
							{
								// The point is released only when this was the last helper of any
								// of the three event kinds.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;						
								m_aEventSinkHelpers = null;
							}						

							break;
						}// if
					} // for
				} 		
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void add_TerseError(IERasterError_TerseErrorEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{
				if (m_ConnectionPoint == null) 
				{
					Init();
				}					
				IERasterError_SinkHelper eventSink = new IERasterError_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(eventSink, out cookie);			
				eventSink.m_dwCookie = cookie;			
				// Only the TerseError delegate is set on this helper.
				eventSink.m_TerseErrorDelegate = handler;			
				m_aEventSinkHelpers.Add(eventSink);
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_TerseError(IERasterError_TerseErrorEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{					
				if (m_aEventSinkHelpers != null) 
				{						
					int helperCount = m_aEventSinkHelpers.Count;
					int currHelper;
					// Search sink helpers for 'handler'
					for( currHelper = 0;  currHelper < helperCount;  currHelper++ ) 
					{
						// Only helpers from add_TerseError can match here.
						IERasterError_SinkHelper eventSink = (IERasterError_SinkHelper)m_aEventSinkHelpers[currHelper];
						// Have we found the sinkhelper for this delegate?
						if( ( eventSink.m_TerseErrorDelegate != null ) && (eventSink.m_TerseErrorDelegate.Equals(handler)))	
						{
							// Removing the SinkHelper from the list 				
							m_aEventSinkHelpers.RemoveAt(currHelper);							
							// removing the Sink from the connectionpoint						
							m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);							
							// Have all delegates been removed? --> release connectionpoint
							if (helperCount == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;						
								m_aEventSinkHelpers = null;
							}						

							break;
						}// if
					} // for
				} 		
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void add_Log(IERasterError_LogEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{
				if (m_ConnectionPoint == null) 
				{
					Init();
				}					
				IERasterError_SinkHelper eventSink = new IERasterError_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(eventSink, out cookie);			
				eventSink.m_dwCookie = cookie;			
				// Only the Log delegate is set on this helper.
				eventSink.m_LogDelegate = handler;			
				m_aEventSinkHelpers.Add(eventSink);
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_Log(IERasterError_LogEventHandler handler) 
		{			
			System.Threading.Monitor.Enter(this);
			try 
			{					
				if (m_aEventSinkHelpers != null) 
				{						
					int helperCount = m_aEventSinkHelpers.Count;
					int currHelper;
					// Search sink helpers for 'handler'
					for( currHelper = 0;  currHelper < helperCount;  currHelper++ ) 
					{
						// Only helpers from add_Log can match here.
						IERasterError_SinkHelper eventSink = (IERasterError_SinkHelper)m_aEventSinkHelpers[currHelper];
						// Have we found the sinkhelper for this delegate?
						if( ( eventSink.m_LogDelegate != null ) && (eventSink.m_LogDelegate.Equals(handler)))	
						{
							// Removing the SinkHelper from the list 				
							m_aEventSinkHelpers.RemoveAt(currHelper);							
							// removing the Sink from the connectionpoint						
							m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);							
							// Have all delegates been removed? --> release connectionpoint
							if (helperCount == 1)
							{
								// Released only when no helper for any event kind remains; the
								// next add calls Init again.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;						
								m_aEventSinkHelpers = null;
							}						

							break;
						}// if
					} // for
				} 		
			} 
			finally 
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		#endregion

		#region IDispose Members
		/// <summary>
		/// The argument must implement IConnectionPointContainer or the cast throws; no connection
		/// is made until the first add.
		/// </summary>
		public IERasterError_EventProvider(Object objConnectionPointCont)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)objConnectionPointCont;			
		}

        /// <summary>
        /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
        /// through reflection.
        /// </summary>
        ~IERasterError_EventProvider()
        {
            // Shares the instance lock with the three pairs of accessors.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each remaining helper is unadvised by its own cookie, whichever event it was
                    // added for.
                    foreach (IERasterError_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        public void Dispose()
        {
            // Invokes the protected finalizer by reflection, as in the first provider, then
            // suppresses the collector's own run.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
        #endregion
	}
	#endregion

}
