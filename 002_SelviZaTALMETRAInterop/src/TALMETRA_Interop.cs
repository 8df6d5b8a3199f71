/*
 * Adapters that receive COM event calls on four event interfaces and pass each call on to a .NET
 * delegate held in a public field, one field per event. Each interface method checks its delegate
 * field and, when one is set, calls it with the same arguments, so the return values and ref
 * results come from that delegate. When a field is null the call does nothing. Each class also
 * keeps an integer cookie field that starts at zero and is never read by these classes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// FHidden hides the type in type library browsers. ClassInterfaceType.None means COM sees only
	/// the implemented event interface, not a generated class interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IDvoLayerEvents_SinkHelper : _IDvoLayerEvents
	{
		/// <summary>
		/// Assigning this field replaces any earlier handler. Combining delegates, for example with
		/// +=, makes every combined handler run on each event.
		/// </summary>
		public _IDvoLayerEvents_TransformChangedEventHandler m_TransformChangedDelegate;

		/// <summary>
		/// Set to zero by the constructor; nothing in these classes reads or changes it afterwards.
		/// </summary>
		public int m_dwCookie;

		public void TransformChanged()
		{
			// With no handler attached, the event is dropped without any error.
			if (m_TransformChangedDelegate != null)
			{
				m_TransformChangedDelegate();
				return;
			}
		}

		internal _IDvoLayerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_TransformChangedDelegate = null;
		}
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IAssetEvents_SinkHelper : IAssetEvents
	{
		public IAssetEvents_SubAssetAddedEventHandler m_SubAssetAddedDelegate;

		public IAssetEvents_SubAssetRemovedEventHandler m_SubAssetRemovedDelegate;

		public IAssetEvents_CoordinateSystemChangedEventHandler m_CoordinateSystemChangedDelegate;

		public int m_dwCookie;

		/// <summary>
		/// The three arguments go to the handler unchanged, so the handler sees the same interface
		/// references the caller sent.
		/// </summary>
		public void SubAssetAdded(IAssetInfo a, IAssetInfo b, IEnumGUID c)
		{
			if (m_SubAssetAddedDelegate != null)
			{
				m_SubAssetAddedDelegate(a, b, c);
				return;
			}
		}

		public void SubAssetRemoved(IAssetInfo a, IAssetInfo b, bool c)
		{
			if (m_SubAssetRemovedDelegate != null)
			{
				m_SubAssetRemovedDelegate(a, b, c);
				return;
			}
		}

		public void CoordinateSystemChanged()
		{
			if (m_CoordinateSystemChangedDelegate != null)
			{
				m_CoordinateSystemChangedDelegate();
				return;
			}
		}

		internal IAssetEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_SubAssetAddedDelegate = null;
			m_SubAssetRemovedDelegate = null;
			m_CoordinateSystemChangedDelegate = null;
		}
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IApmEvents_SinkHelper : _IApmEvents
	{
		public _IApmEvents_BlockInitializedEventHandler m_BlockInitializedDelegate;

		public _IApmEvents_PointPlacedEventHandler m_PointPlacedDelegate;

		public _IApmEvents_PyramidFinishedEventHandler m_PyramidFinishedDelegate;

		public _IApmEvents_PercentageFinishedEventHandler m_PercentageFinishedDelegate;

		public _IApmEvents_ImageFinishedEventHandler m_ImageFinishedDelegate;

		public _IApmEvents_CheckCancelEventHandler m_CheckCancelDelegate;

		public int m_dwCookie;

		public void BlockInitialized()
		{
			if (m_BlockInitializedDelegate != null)
			{
				m_BlockInitializedDelegate();
				return;
			}
		}

		public void PointPlaced(int a)
		{
			if (m_PointPlacedDelegate != null)
			{
				m_PointPlacedDelegate(a);
				return;
			}
		}

		public void PyramidFinished(int a)
		{
			if (m_PyramidFinishedDelegate != null)
			{
				m_PyramidFinishedDelegate(a);
				return;
			}
		}

		public void PercentageFinished(double a)
		{
			if (m_PercentageFinishedDelegate != null)
			{
				m_PercentageFinishedDelegate(a);
				return;
			}
		}

		public void ImageFinished(int a)
		{
			if (m_ImageFinishedDelegate != null)
			{
				m_ImageFinishedDelegate(a);
				return;
			}
		}

		public void CheckCancel(ref bool a)
		{
			if (m_CheckCancelDelegate != null)
			{
				// Passing by ref lets the handler set the flag and have it reach the COM caller;
				// with no handler, the caller's value stays as it was.
				m_CheckCancelDelegate(ref a);
				return;
			}
		}

		internal _IApmEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_BlockInitializedDelegate = null;
			m_PointPlacedDelegate = null;
			m_PyramidFinishedDelegate = null;
			m_PercentageFinishedDelegate = null;
			m_ImageFinishedDelegate = null;
			m_CheckCancelDelegate = null;
		}
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IProgressEvents_SinkHelper : IProgressEvents
	{
		public IProgressEvents_ReportProgressEventHandler m_ReportProgressDelegate;

		public IProgressEvents_QueryCancelEventHandler m_QueryCancelDelegate;

		public int m_dwCookie;

		public void ReportProgress(int a, double b)
		{
			if (m_ReportProgressDelegate != null)
			{
				m_ReportProgressDelegate(a, b);
				return;
			}
		}

		/// <summary>
		/// The flag is passed by value, so anything the handler assigns to it stays inside the
		/// handler.
		/// </summary>
		public void QueryCancel(bool a)
		{
			if (m_QueryCancelDelegate != null)
			{
				m_QueryCancelDelegate(a);
				return;
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink; all delegate fields start
		/// null.
		/// </summary>
		internal IProgressEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ReportProgressDelegate = null;
			m_QueryCancelDelegate = null;
		}
	}
}
