namespace SelviZa.TALMETRA.Interop{
	using System.Runtime.InteropServices;
	using System;
	
	
	/// <summary>
	///A Class representing the _ITerrainSelectionEvents 
	///</summary>
	internal sealed partial class ITerrainSelectionEvents_EventProvider : ITerrainSelectionEvents_Event, IDisposable
		{
		 // IConnectionPointContainer object to be used
		 // for advisement.
		 private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		 // An ArrayList to remember delegate hookups
		 private System.Collections.ArrayList m_aEventSinkHelpers;
		 // An IConnectionPoint object to be used
		 // for advisement.
		 private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		 // Utility sub to do the advisement

		 private void Init() 
		 {
			 // Looks up the connection point and starts an empty helper list. The point and the
			 // list are always set together here and cleared together on the last remove.
			 System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP=null;
			 // The GUID names the outgoing event interface asked of the container.
			 System.Guid tmpGuid=new System.Guid(new byte[]{0xa4,0xc3,0x96,0xbc,0xf9,0xe9,0x7e,0x4a,0x81,0x31,0x76,0x5d,0xe2,0x76,0x1e,0xf7}/*{bc96c3a4-e9f9-4a7e-8131-765de2761ef7}*/);
			 // FindConnectionPoint reports failure as an HRESULT that interop raises as an
			 // exception, so an unsupported interface stops the add before anything is advised.
			 m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
			
			 m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			
			 m_aEventSinkHelpers = new System.Collections.ArrayList();
		 }


		/// <summary>
		/// Every add advises a new helper holding one delegate, so each subscription gets its own
		/// cookie and can be unadvised on its own. Adding the same delegate twice advises twice.
		/// </summary>
		public  void add_PointSelectedEvent(ITerrainSelectionEvents_PointSelectedEventEventHandler tmpDelegate)
		{
			// Locks on this instance, so adds and removes for every event of this provider run one
			// at a time and Init cannot run twice at once.
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 // The point is null before the first add and again after the last remove.
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 ITerrainSelectionEvents_SinkHelper helper = new ITerrainSelectionEvents_SinkHelper();
				 Int32 dwCookie=0;
				 // If Advise throws, the helper is never listed and the finally still releases the
				 // lock.
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 // The cookie is kept on the helper because Unadvise needs it to drop exactly this
				 // sink.
				 helper.m_dwCookie = dwCookie;
				 helper.m_PointSelectedEventDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_PointSelectedEvent(ITerrainSelectionEvents_PointSelectedEventEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 // A null list means nothing is subscribed, so the remove does nothing. Removing a
				 // delegate that was never added also does nothing.
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 // The loop stops at the first match, so the shift caused by RemoveAt never
					 // matters. A delegate added twice has two helpers and needs two removes.
					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 ITerrainSelectionEvents_SinkHelper tmpHelper=(ITerrainSelectionEvents_SinkHelper) m_aEventSinkHelpers[i];
						 // Helpers advised for the other event on this provider leave this field
						 // null and are passed over. Equals matches a delegate with the same
						 // target and method, not only the same instance.
						 if(tmpHelper.m_PointSelectedEventDelegate!=null)
							 if(tmpHelper.m_PointSelectedEventDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // HelperCount was read before RemoveAt, so 1 here means the list
								 // is now empty. Releasing the point and nulling both fields makes
								 // the next add run Init again.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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
	   /// Breakline subscriptions use the same connection point and helper type as point selection,
	   /// each with its own helper and cookie.
	   /// </summary>
	   public  void add_BreaklineSelectedEvent(ITerrainSelectionEvents_BreaklineSelectedEventEventHandler tmpDelegate)
		{
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 ITerrainSelectionEvents_SinkHelper helper = new ITerrainSelectionEvents_SinkHelper();
				 Int32 dwCookie=0;
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 helper.m_dwCookie = dwCookie;
				 helper.m_BreaklineSelectedEventDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_BreaklineSelectedEvent(ITerrainSelectionEvents_BreaklineSelectedEventEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 ITerrainSelectionEvents_SinkHelper tmpHelper=(ITerrainSelectionEvents_SinkHelper) m_aEventSinkHelpers[i];
						 // Skips helpers that were added for point selection, since their
						 // breakline field stays null.
						 if(tmpHelper.m_BreaklineSelectedEventDelegate!=null)
							 if(tmpHelper.m_BreaklineSelectedEventDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // Count was read before removal, so 1 means no helpers of either
								 // event remain and the point is released.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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


	   // Constructor.
	   public ITerrainSelectionEvents_EventProvider(Object objSource)
	   {
		   // The cast throws if the source is not a connection point container. Nothing is advised
		   // until the first add.
		   m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objSource;
	   }

	   /// <summary>
	   /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
	   /// through reflection.
	   /// </summary>
	   ~ITerrainSelectionEvents_EventProvider()
	   {
		   lock (this)
		   {
			   if (m_ConnectionPoint != null)
			   {
				   foreach (ITerrainSelectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					   m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				   System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				   m_ConnectionPoint = null;
				   m_aEventSinkHelpers = null;
			   }
		   }
	   }

	   public void Dispose()
	   {
		   GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		   // SuppressFinalize removes this object from the finalization queue once Dispose has
		   // run.
		   System.GC.SuppressFinalize(this);
	   }

}
	
	
	/// <summary>
	///A Class representing the _ISysMouseTrapperEvents 
	///</summary>
	internal sealed partial class ISysMouseTrapperEvents_EventProvider : ISysMouseTrapperEvents_Event, IDisposable
		{
		 // IConnectionPointContainer object to be used
		 // for advisement.
		 private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		 // An ArrayList to remember delegate hookups
		 private System.Collections.ArrayList m_aEventSinkHelpers;
		 // An IConnectionPoint object to be used
		 // for advisement.
		 private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		 // Utility sub to do the advisement

		 private void Init() 
		 {
			 System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP=null;
			 // The GUID names the outgoing event interface asked of the container.
			 System.Guid tmpGuid=new System.Guid(new byte[]{0x74,0xaf,0x49,0x7a,0xb3,0xeb,0x3e,0x43,0x9c,0x16,0x19,0x7e,0xaf,0x5a,0xd1,0xa6}/*{7a49af74-ebb3-433e-9c16-197eaf5ad1a6}*/);
			 m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
			
			 m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			
			 m_aEventSinkHelpers = new System.Collections.ArrayList();
		 }


		/// <summary>
		/// One helper and one cookie per added delegate. The point is looked up lazily on the first
		/// add.
		/// </summary>
		public  void add_activated(ISysMouseTrapperEvents_activatedEventHandler tmpDelegate)
		{
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 ISysMouseTrapperEvents_SinkHelper helper = new ISysMouseTrapperEvents_SinkHelper();
				 Int32 dwCookie=0;
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 helper.m_dwCookie = dwCookie;
				 helper.m_activatedDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_activated(ISysMouseTrapperEvents_activatedEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 ISysMouseTrapperEvents_SinkHelper tmpHelper=(ISysMouseTrapperEvents_SinkHelper) m_aEventSinkHelpers[i];
						 // A helper with a null field here was not added through add_activated.
						 if(tmpHelper.m_activatedDelegate!=null)
							 if(tmpHelper.m_activatedDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // Count was read before RemoveAt, so 1 means the list is empty
								 // now and the next add runs Init again.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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


	   // Constructor.
	   public ISysMouseTrapperEvents_EventProvider(Object objSource)
	   {
		   m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objSource;
	   }

	   /// <summary>
	   /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
	   /// through reflection.
	   /// </summary>
	   ~ISysMouseTrapperEvents_EventProvider()
	   {
		   lock (this)
		   {
			   if (m_ConnectionPoint != null)
			   {
				   foreach (ISysMouseTrapperEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					   m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				   System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				   m_ConnectionPoint = null;
				   m_aEventSinkHelpers = null;
			   }
		   }
	   }

	   public void Dispose()
	   {
		   GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		   System.GC.SuppressFinalize(this);
	   }

}
	
	
	/// <summary>
	///A Class representing the _ILGGMPointMovedEvent 
	///</summary>
	internal sealed partial class ILGGMPointMovedEvent_EventProvider : ILGGMPointMovedEvent_Event, IDisposable
		{
		 // IConnectionPointContainer object to be used
		 // for advisement.
		 private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		 // An ArrayList to remember delegate hookups
		 private System.Collections.ArrayList m_aEventSinkHelpers;
		 // An IConnectionPoint object to be used
		 // for advisement.
		 private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		 // Utility sub to do the advisement

		 private void Init() 
		 {
			 System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP=null;
			 // The GUID names the outgoing event interface asked of the container.
			 System.Guid tmpGuid=new System.Guid(new byte[]{0x40,0xa5,0x41,0x1d,0xf7,0xa5,0x3,0x47,0xab,0x83,0xb9,0xde,0xa7,0x20,0x72,0xae}/*{1d41a540-a5f7-4703-ab83-b9dea72072ae}*/);
			 m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
			
			 m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			
			 m_aEventSinkHelpers = new System.Collections.ArrayList();
		 }


		/// <summary>
		/// One helper and one cookie per added delegate. The point is looked up lazily on the first
		/// add.
		/// </summary>
		public  void add_PointMovedEvent(ILGGMPointMovedEvent_PointMovedEventEventHandler tmpDelegate)
		{
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 ILGGMPointMovedEvent_SinkHelper helper = new ILGGMPointMovedEvent_SinkHelper();
				 Int32 dwCookie=0;
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 helper.m_dwCookie = dwCookie;
				 helper.m_PointMovedEventDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_PointMovedEvent(ILGGMPointMovedEvent_PointMovedEventEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 ILGGMPointMovedEvent_SinkHelper tmpHelper=(ILGGMPointMovedEvent_SinkHelper) m_aEventSinkHelpers[i];
						 if(tmpHelper.m_PointMovedEventDelegate!=null)
							 if(tmpHelper.m_PointMovedEventDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // Count was read before RemoveAt, so 1 means the list is empty
								 // now and the next add runs Init again.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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


	   // Constructor.
	   public ILGGMPointMovedEvent_EventProvider(Object objSource)
	   {
		   m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objSource;
	   }

	   /// <summary>
	   /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
	   /// through reflection.
	   /// </summary>
	   ~ILGGMPointMovedEvent_EventProvider()
	   {
		   lock (this)
		   {
			   if (m_ConnectionPoint != null)
			   {
				   foreach (ILGGMPointMovedEvent_SinkHelper sinkHelper in m_aEventSinkHelpers)
					   m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				   System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				   m_ConnectionPoint = null;
				   m_aEventSinkHelpers = null;
			   }
		   }
	   }

	   public void Dispose()
	   {
		   GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		   System.GC.SuppressFinalize(this);
	   }

}
	
	
	/// <summary>
	///A Class representing the _IGDOEditorEvents 
	///</summary>
	internal sealed partial class IGDOEditorEvents_EventProvider : IGDOEditorEvents_Event, IDisposable
		{
		 // IConnectionPointContainer object to be used
		 // for advisement.
		 private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		 // An ArrayList to remember delegate hookups
		 private System.Collections.ArrayList m_aEventSinkHelpers;
		 // An IConnectionPoint object to be used
		 // for advisement.
		 private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		 // Utility sub to do the advisement

		 private void Init() 
		 {
			 System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP=null;
			 // The GUID names the outgoing event interface asked of the container.
			 System.Guid tmpGuid=new System.Guid(new byte[]{0xc6,0x89,0x62,0xc1,0x4b,0xc1,0x31,0x4e,0x97,0x11,0x8e,0xe5,0xf,0x14,0xc7,0x6}/*{c16289c6-c14b-4e31-9711-8ee50f14c706}*/);
			 m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
			
			 m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			
			 m_aEventSinkHelpers = new System.Collections.ArrayList();
		 }


		/// <summary>
		/// The five editor events share one connection point and one helper type. Each add still
		/// advises its own helper, and the source calls every advised sink.
		/// </summary>
		public  void add_PointAdded(IGDOEditorEvents_PointAddedEventHandler tmpDelegate)
		{
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 IGDOEditorEvents_SinkHelper helper = new IGDOEditorEvents_SinkHelper();
				 Int32 dwCookie=0;
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 helper.m_dwCookie = dwCookie;
				 helper.m_PointAddedDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_PointAdded(IGDOEditorEvents_PointAddedEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 IGDOEditorEvents_SinkHelper tmpHelper=(IGDOEditorEvents_SinkHelper) m_aEventSinkHelpers[i];
						 // A helper keeps only the delegate it was added with, so this null check
						 // skips helpers of the other four editor events.
						 if(tmpHelper.m_PointAddedDelegate!=null)
							 if(tmpHelper.m_PointAddedDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // Count covers helpers of all five editor events, so the point is
								 // released only when the last subscription of any of them goes.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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

	   public  void add_PointDeleted(IGDOEditorEvents_PointDeletedEventHandler tmpDelegate)
		{
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 IGDOEditorEvents_SinkHelper helper = new IGDOEditorEvents_SinkHelper();
				 Int32 dwCookie=0;
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 helper.m_dwCookie = dwCookie;
				 helper.m_PointDeletedDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_PointDeleted(IGDOEditorEvents_PointDeletedEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 IGDOEditorEvents_SinkHelper tmpHelper=(IGDOEditorEvents_SinkHelper) m_aEventSinkHelpers[i];
						 // Skips helpers added for the other editor events, whose deleted field
						 // stays null.
						 if(tmpHelper.m_PointDeletedDelegate!=null)
							 if(tmpHelper.m_PointDeletedDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // Count covers all five editor events; the point goes only when
								 // none remain.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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

	   public  void add_PointMoved(IGDOEditorEvents_PointMovedEventHandler tmpDelegate)
		{
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 IGDOEditorEvents_SinkHelper helper = new IGDOEditorEvents_SinkHelper();
				 Int32 dwCookie=0;
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 helper.m_dwCookie = dwCookie;
				 helper.m_PointMovedDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_PointMoved(IGDOEditorEvents_PointMovedEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 IGDOEditorEvents_SinkHelper tmpHelper=(IGDOEditorEvents_SinkHelper) m_aEventSinkHelpers[i];
						 // Skips helpers added for the other editor events, whose moved field
						 // stays null.
						 if(tmpHelper.m_PointMovedDelegate!=null)
							 if(tmpHelper.m_PointMovedDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // Count covers all five editor events; the point goes only when
								 // none remain.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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

	   public  void add_SnapEvent(IGDOEditorEvents_SnapEventEventHandler tmpDelegate)
		{
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 IGDOEditorEvents_SinkHelper helper = new IGDOEditorEvents_SinkHelper();
				 Int32 dwCookie=0;
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 helper.m_dwCookie = dwCookie;
				 helper.m_SnapEventDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_SnapEvent(IGDOEditorEvents_SnapEventEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 IGDOEditorEvents_SinkHelper tmpHelper=(IGDOEditorEvents_SinkHelper) m_aEventSinkHelpers[i];
						 // Skips helpers added for the other editor events, whose snap field stays
						 // null.
						 if(tmpHelper.m_SnapEventDelegate!=null)
							 if(tmpHelper.m_SnapEventDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // Count covers all five editor events; the point goes only when
								 // none remain.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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

	   public  void add_Finished(IGDOEditorEvents_FinishedEventHandler tmpDelegate)
		{
			System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_ConnectionPoint==null) // Subscribe to the connection point container
				 {
					 Init();
				 }

				 // Create a new helper and add it to our connection point.
				 IGDOEditorEvents_SinkHelper helper = new IGDOEditorEvents_SinkHelper();
				 Int32 dwCookie=0;
				 m_ConnectionPoint.Advise(helper, out dwCookie);
				 helper.m_dwCookie = dwCookie;
				 helper.m_FinishedDelegate=tmpDelegate;
				 m_aEventSinkHelpers.Add(helper);

			 } 
			 finally 
			 {
				 System.Threading.Monitor.Exit(this);
			 }
		}

		 // Remove delegate.
		 public  void remove_Finished(IGDOEditorEvents_FinishedEventHandler tmpDelegate)
		 {
			 System.Threading.Monitor.Enter(this);
			 try 
			 {
				 if(m_aEventSinkHelpers!=null)
				 {
					 // Find the helper that has hooked this delegate up.
					 Int32 HelperCount=m_aEventSinkHelpers.Count;

					 for(Int32 i=0;i<HelperCount;i++)
					 {
						 IGDOEditorEvents_SinkHelper tmpHelper=(IGDOEditorEvents_SinkHelper) m_aEventSinkHelpers[i];
						 // Skips helpers added for the other editor events, whose finished field
						 // stays null.
						 if(tmpHelper.m_FinishedDelegate!=null)
							 if(tmpHelper.m_FinishedDelegate.Equals(tmpDelegate))
							 {
								 // Remove from the helpers list.
								 m_aEventSinkHelpers.RemoveAt(i);
								 // Tell the connection point to stop listening.
								 m_ConnectionPoint.Unadvise(tmpHelper.m_dwCookie);
								 // Count covers all five editor events; the point goes only when
								 // none remain.
								 if(HelperCount==1)
								 {
									 // The last helper was just removed, get rid of the connection point.
									 System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									 m_ConnectionPoint=null;
									 m_aEventSinkHelpers=null;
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


	   // Constructor.
	   public IGDOEditorEvents_EventProvider(Object objSource)
	   {
		   // The cast throws if the source is not a connection point container. Nothing is advised
		   // until the first add.
		   m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objSource;
	   }

	   /// <summary>
	   /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
	   /// through reflection.
	   /// </summary>
	   ~IGDOEditorEvents_EventProvider()
	   {
		   lock (this)
		   {
			   if (m_ConnectionPoint != null)
			   {
				   foreach (IGDOEditorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					   m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				   System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				   m_ConnectionPoint = null;
				   m_aEventSinkHelpers = null;
			   }
		   }
	   }

	   public void Dispose()
	   {
		   GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		   System.GC.SuppressFinalize(this);
	   }

}
}
