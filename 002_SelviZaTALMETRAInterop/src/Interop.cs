/*
 * Exposes events raised by COM objects as .NET event accessors by subscribing through COM
 * connection points. Each provider wraps one object's IConnectionPointContainer and looks up the
 * connection point only when the first handler is added. Every added handler gets its own sink
 * helper, which is advised separately and kept together with its cookie. Removing a handler
 * unadvises the matching helper, and removing the last one releases the connection point, so a
 * later add looks it up again. All add, remove and teardown work for a provider runs under that
 * provider's own monitor, and Dispose does the teardown at once instead of waiting for garbage
 * collection.
 */
#pragma warning disable 1591 // no xml comments

namespace SelviZa.TALMETRA.Interop
{
	using System;
	using System.Runtime.InteropServices;

	internal sealed partial class _IDvoLayerEvents_EventProvider : _IDvoLayerEvents_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor; Init queries it each time the provider goes from no
		/// subscribers to one.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per live subscription, appended in the order added; null before
		/// the first add and after the last remove, and set or cleared together with
		/// m_ConnectionPoint.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Non-null only while helpers may be advised; add uses a null value as the signal that
		/// Init must run first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for this event interface and starts an empty helper list;
		/// callers run it under the monitor and only when m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface ID of the outgoing event interface this provider connects to, built from
			// its raw bytes.
			Guid tmp = new Guid(new byte[] { 0x0b, 0x20, 0xb8, 0xd3, 0xe8, 0x56, 0x91, 0x4d, 0xbf, 0x85, 0xbf, 0x11, 0xee, 0xe9, 0xa9, 0x1d });
			// If FindConnectionPoint throws, m_ConnectionPoint stays null and the helper list is
			// untouched, so the next add simply calls Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
			m_ConnectionPoint =  (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each call advises a new sink helper, so adding the same delegate twice yields two
		/// helpers, two cookies and two callbacks per event.
		/// </summary>
		public void add_TransformChanged(_IDvoLayerEvents_TransformChangedEventHandler NewSink)
		{
			// Locks on the provider instance itself, the same monitor the finalizer takes with
			// lock(this), so add, remove and teardown never interleave on one provider.
			System.Threading.Monitor.Enter(this);
			try
			{
				// True for the first subscriber, and again for the first one after the last
				// handler was removed.
				if (m_ConnectionPoint == null)
					Init();
				_IDvoLayerEvents_SinkHelper sinkHelper = new _IDvoLayerEvents_SinkHelper();
				int dwCookie = 0;
				// Advise runs before the helper is recorded; if it throws, nothing is stored and
				// the list keeps its previous contents.
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				// The cookie is the only handle Unadvise accepts, so it has to stay with the
				// helper it belongs to.
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_TransformChangedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		/// <summary>
		/// Finds the first helper whose TransformChanged delegate equals RemoveSink, drops it from
		/// the list and unadvises its cookie; with duplicate subscriptions one call removes just
		/// one of them.
		/// </summary>
		public void remove_TransformChanged(_IDvoLayerEvents_TransformChangedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// Null when nothing is subscribed, so a remove before any add, or after the last
				// remove, does nothing.
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					// Count is taken before any RemoveAt; the loop breaks straight after a
					// removal, so the stale bound is never used to index the shrunk list.
					int nHelpers = m_aEventSinkHelpers.Count;
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						_IDvoLayerEvents_SinkHelper sinkHelper = (_IDvoLayerEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						// A RemoveSink that matches no helper leaves the list and the connection
						// point unchanged.
						if ((sinkHelper.m_TransformChangedDelegate != null) && (sinkHelper.m_TransformChangedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// nHelpers is the count before removal, so 1 means the list is now
							// empty. Example: with two helpers the first removal sees 2 and keeps
							// the connection point; the second sees 1 and releases it.
							if (nHelpers == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								// Clearing the field makes the next add run Init and obtain a
								// fresh connection point.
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
		public _IDvoLayerEvents_EventProvider(Object ConnectionPointContainer)
		{
			// The cast throws InvalidCastException if the object does not implement
			// IConnectionPointContainer; no connection point is requested until the first add.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) ConnectionPointContainer;
		}
		/// <summary>
		/// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
		/// through reflection.
		/// </summary>
		~_IDvoLayerEvents_EventProvider()
		{
			lock (this)
			{
				// Null when nothing was subscribed, every handler was removed, or teardown already
				// ran; then there is nothing to unadvise or release.
				if (m_ConnectionPoint != null)
				{
					// The list is non-null here because Init and the last-removal path set and
					// clear it together with m_ConnectionPoint.
					foreach (_IDvoLayerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
		}

		/// <summary>
		/// Calling Dispose twice is harmless: the second run finds m_ConnectionPoint null and skips
		/// all work.
		/// </summary>
		public void Dispose()
		{
			// A C# destructor is the protected Finalize override, so it is looked up with the
			// Instance and NonPublic binding flags.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Without this the garbage collector would later run the same teardown again, finding
			// nothing to do.
			GC.SuppressFinalize(this);
		}
	} // class

	internal sealed partial class IAssetEvents_EventProvider : IAssetEvents_Event, IDisposable
	{
		/// <summary>
		/// Shared by SubAssetAdded, SubAssetRemoved and CoordinateSystemChanged: whichever of them
		/// is subscribed first triggers Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One list serves all three events; each helper carries only the delegate of the event it
		/// was created for.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Stays alive while any of the three events has a handler, so removing every handler of
		/// one event does not release it if another event is still subscribed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface ID of this provider's event source; the bytes differ from those of the
			// other two providers.
			Guid tmp = new Guid(new byte[] { 0x84, 0x66, 0xd3, 0x71, 0x12, 0xe5, 0x0e, 0x44, 0xb0, 0x6d, 0xd5, 0x56, 0x29, 0xbb, 0x9f, 0xab });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
			m_ConnectionPoint =  (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each subscription, whatever the event, gets its own helper and cookie, so the connection
		/// point sees one advised sink per handler.
		/// </summary>
		public void add_SubAssetAdded(IAssetEvents_SubAssetAddedEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IAssetEvents_SinkHelper sinkHelper = new IAssetEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_SubAssetAddedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_SubAssetAdded(IAssetEvents_SubAssetAddedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					// Linear scan from the oldest helper, across the helpers of all three events.
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						IAssetEvents_SinkHelper sinkHelper = (IAssetEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						// Only helpers with a SubAssetAdded delegate can match, so an equal
						// delegate subscribed to SubAssetRemoved is never removed by this
						// accessor.
						if ((sinkHelper.m_SubAssetAddedDelegate != null) && (sinkHelper.m_SubAssetAddedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Example: one SubAssetAdded and one CoordinateSystemChanged handler
							// give nHelpers 2, so removing SubAssetAdded keeps the connection
							// point; removing the other afterwards sees 1 and releases it.
							if (nHelpers == 1)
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
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same steps as add_SubAssetAdded, but the delegate goes into m_SubAssetRemovedDelegate;
		/// that field decides which remove accessor can later find this helper.
		/// </summary>
		public void add_SubAssetRemoved(IAssetEvents_SubAssetRemovedEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IAssetEvents_SinkHelper sinkHelper = new IAssetEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_SubAssetRemovedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_SubAssetRemoved(IAssetEvents_SubAssetRemovedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						IAssetEvents_SinkHelper sinkHelper = (IAssetEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						// Skips helpers of the other two events, whose m_SubAssetRemovedDelegate
						// is null.
						if ((sinkHelper.m_SubAssetRemovedDelegate != null) && (sinkHelper.m_SubAssetRemovedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nHelpers == 1)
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
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// A handler for coordinate-system changes gets its own advised helper, even when the same
		/// delegate is also subscribed to another event here.
		/// </summary>
		public void add_CoordinateSystemChanged(IAssetEvents_CoordinateSystemChangedEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IAssetEvents_SinkHelper sinkHelper = new IAssetEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_CoordinateSystemChangedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_CoordinateSystemChanged(IAssetEvents_CoordinateSystemChangedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						IAssetEvents_SinkHelper sinkHelper = (IAssetEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						// The match is per event: this accessor looks only at
						// m_CoordinateSystemChangedDelegate.
						if ((sinkHelper.m_CoordinateSystemChangedDelegate != null) && (sinkHelper.m_CoordinateSystemChangedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Releases only when this helper was the last one of any of the three
							// events.
							if (nHelpers == 1)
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
				System.Threading.Monitor.Exit(this);
			}
		}
		public IAssetEvents_EventProvider(Object ConnectionPointContainer)
		{
			// Casting does not contact the event source yet; the container is first used by Init
			// on the first add.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) ConnectionPointContainer;
		}
		/// <summary>
		/// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
		/// through reflection.
		/// </summary>
		~IAssetEvents_EventProvider()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises the helpers of all three events, since they share this single list
					// and connection point.
					foreach (IAssetEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
		}

		public void Dispose()
		{
			// Afterwards every event of this provider is unsubscribed; a later add calls Init
			// again because m_ConnectionPoint is null.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	} // class

	internal sealed partial class _IApmEvents_EventProvider : _IApmEvents_Event, IDisposable
	{
		/// <summary>
		/// Shared by the six events of this interface; Init runs once for whichever is subscribed
		/// first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds helpers for all six events in one list, each helper storing only the delegate of
		/// its own event.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Released only after the last helper of any of the six events is removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface ID of this provider's event source, passed by ref as FindConnectionPoint
			// requires.
			Guid tmp = new Guid(new byte[] { 0xaa, 0x60, 0x05, 0x4d, 0x3e, 0x9a, 0xe7, 0x4c, 0xbc, 0x2f, 0x48, 0xc4, 0x84, 0xd7, 0x28, 0x22 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
			m_ConnectionPoint =  (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Like every add accessor here: Init if needed, advise a fresh helper, store cookie and
		/// delegate, then append.
		/// </summary>
		public void add_BlockInitialized(_IApmEvents_BlockInitializedEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				_IApmEvents_SinkHelper sinkHelper = new _IApmEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_BlockInitializedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_BlockInitialized(_IApmEvents_BlockInitializedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					// With n helpers the scan costs up to n checks, since helpers of all six
					// events sit in the same list.
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						_IApmEvents_SinkHelper sinkHelper = (_IApmEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						// Helpers of the other five events have a null BlockInitialized field and
						// are skipped.
						if ((sinkHelper.m_BlockInitializedDelegate != null) && (sinkHelper.m_BlockInitializedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nHelpers == 1)
							{
								// Example: three handlers on PointPlaced, PyramidFinished and
								// CheckCancel; the first two removals see 3 and 2 and keep the
								// connection point, the third sees 1 and releases it.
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
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// A second subscription of the same delegate advises a second helper, so it is called
		/// twice per event until removed twice.
		/// </summary>
		public void add_PointPlaced(_IApmEvents_PointPlacedEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				_IApmEvents_SinkHelper sinkHelper = new _IApmEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_PointPlacedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_PointPlaced(_IApmEvents_PointPlacedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						_IApmEvents_SinkHelper sinkHelper = (_IApmEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						// A delegate that was never added to PointPlaced finds no match, and the
						// call returns without changes.
						if ((sinkHelper.m_PointPlacedDelegate != null) && (sinkHelper.m_PointPlacedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nHelpers == 1)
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
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The monitor is held across Advise, so another thread's add or remove on this provider
		/// waits until it returns.
		/// </summary>
		public void add_PyramidFinished(_IApmEvents_PyramidFinishedEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				_IApmEvents_SinkHelper sinkHelper = new _IApmEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_PyramidFinishedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_PyramidFinished(_IApmEvents_PyramidFinishedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						_IApmEvents_SinkHelper sinkHelper = (_IApmEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						if ((sinkHelper.m_PyramidFinishedDelegate != null) && (sinkHelper.m_PyramidFinishedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							// Unadvise runs after RemoveAt; if it throws, the helper is already
							// gone from the list and the finally block still exits the monitor.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nHelpers == 1)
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
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The cookie returned by Advise is stored before the helper is appended, so any helper in
		/// the list can be unadvised.
		/// </summary>
		public void add_PercentageFinished(_IApmEvents_PercentageFinishedEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				_IApmEvents_SinkHelper sinkHelper = new _IApmEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_PercentageFinishedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_PercentageFinished(_IApmEvents_PercentageFinishedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						_IApmEvents_SinkHelper sinkHelper = (_IApmEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						if ((sinkHelper.m_PercentageFinishedDelegate != null) && (sinkHelper.m_PercentageFinishedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nHelpers == 1)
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
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Follows the same order as the other add accessors, so the helper is listed only after
		/// Advise succeeds.
		/// </summary>
		public void add_ImageFinished(_IApmEvents_ImageFinishedEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				_IApmEvents_SinkHelper sinkHelper = new _IApmEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_ImageFinishedDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_ImageFinished(_IApmEvents_ImageFinishedEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						_IApmEvents_SinkHelper sinkHelper = (_IApmEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						if ((sinkHelper.m_ImageFinishedDelegate != null) && (sinkHelper.m_ImageFinishedDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nHelpers == 1)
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
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Subscribes a CheckCancel handler through its own helper; the stored field marks which
		/// event it belongs to.
		/// </summary>
		public void add_CheckCancel(_IApmEvents_CheckCancelEventHandler NewSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				_IApmEvents_SinkHelper sinkHelper = new _IApmEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_CheckCancelDelegate = NewSink;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
			
		public void remove_CheckCancel(_IApmEvents_CheckCancelEventHandler RemoveSink)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nSinkCounter;
					int nHelpers = m_aEventSinkHelpers.Count;
					for(nSinkCounter = 0; nSinkCounter < nHelpers; nSinkCounter++)
					{
						_IApmEvents_SinkHelper sinkHelper = (_IApmEvents_SinkHelper)m_aEventSinkHelpers[nSinkCounter];
						// Compares with Equals, so a separately created delegate for the same
						// target and method also matches.
						if ((sinkHelper.m_CheckCancelDelegate != null) && (sinkHelper.m_CheckCancelDelegate.Equals(RemoveSink) == true))
						{
							m_aEventSinkHelpers.RemoveAt(nSinkCounter);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nHelpers == 1)
							{
								// Once the connection point is released, the next add on any of
								// the six events starts again from Init.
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
				System.Threading.Monitor.Exit(this);
			}
		}
		public _IApmEvents_EventProvider(Object ConnectionPointContainer)
		{
			// The container must be a COM object implementing IConnectionPointContainer, or the
			// cast throws.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) ConnectionPointContainer;
		}
		/// <summary>
		/// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
		/// through reflection.
		/// </summary>
		~_IApmEvents_EventProvider()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises the helpers of every event of this provider in list order before
					// the connection point is released.
					foreach (_IApmEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
		}

		public void Dispose()
		{
			// The lookup by name works because the destructor declared above is the type's own
			// Finalize override.
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	} // class
}
