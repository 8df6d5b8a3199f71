/*
 * Receives terrain editing notifications for points and breaklines through ITerrainEditEvents and
 * passes each one, arguments untouched, to a matching delegate held in a public field. All eleven
 * interface methods follow one pattern: test the field for null, invoke it if set, and otherwise
 * do nothing. Subscribers therefore see only the notifications whose field they assigned. The
 * internal constructor starts every delegate field at null and the cookie at zero, so a new sink
 * forwards nothing until code in the same assembly fills its fields.
 */
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// Uses the same interop attributes as the device manager sink: no generated class interface,
	/// and hidden in type libraries.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITerrainEditEvents_SinkHelper : ITerrainEditEvents
	{
		/// <summary>
		/// Each field pairs with the interface method sharing its stem and is read at notification
		/// time, so assigning a new delegate affects the next notification onward.
		/// </summary>
		public ITerrainEditEvents_PointAddedEventEventHandler m_PointAddedEventDelegate;
		public ITerrainEditEvents_PointDeletedEventEventHandler m_PointDeletedEventDelegate;
		public ITerrainEditEvents_PointMovedEventEventHandler m_PointMovedEventDelegate;
		public ITerrainEditEvents_PointZUpdatedEventEventHandler m_PointZUpdatedEventDelegate;
		public ITerrainEditEvents_PointPropsUpdatedEventEventHandler m_PointPropsUpdatedEventDelegate;
		public ITerrainEditEvents_BreaklineAddedEventEventHandler m_BreaklineAddedEventDelegate;
		public ITerrainEditEvents_BreaklineDeletedEventEventHandler m_BreaklineDeletedEventDelegate;
		public ITerrainEditEvents_BreaklineVertexInsertedEventEventHandler m_BreaklineVertexInsertedEventDelegate;
		public ITerrainEditEvents_BreaklineVertexDeletedEventEventHandler m_BreaklineVertexDeletedEventDelegate;
		public ITerrainEditEvents_BreaklineVertexMovedEventEventHandler m_BreaklineVertexMovedEventDelegate;
		public ITerrainEditEvents_BreaklinePropsUpdatedEventEventHandler m_BreaklinePropsUpdatedEventDelegate;
		public int m_dwCookie;
		public void PointAddedEvent(TerrainPoint point, Mbr2D extent)
		{
			if (m_PointAddedEventDelegate != null)
			{
				m_PointAddedEventDelegate(point, extent);
				return;
			}
		}
		public void PointDeletedEvent(int id, double x, double y, double z, Mbr2D extent)
		{
			if (m_PointDeletedEventDelegate != null)
			{
				m_PointDeletedEventDelegate(id, x, y, z, extent);
				return;
			}
		}
		public void PointMovedEvent(int id, double x, double y, double z, Mbr2D extent)
		{
			if (m_PointMovedEventDelegate != null)
			{
				m_PointMovedEventDelegate(id, x, y, z, extent);
				return;
			}
		}
		/// <summary>
		/// Passes both z and previousZ through in that order, so a handler receiving z 12.5 and
		/// previousZ 10.0 can derive a change of 2.5 itself.
		/// </summary>
		public void PointZUpdatedEvent(int id, double x, double y, double z, double previousZ, Mbr2D extent)
		{
			if (m_PointZUpdatedEventDelegate != null)
			{
				m_PointZUpdatedEventDelegate(id, x, y, z, previousZ, extent);
				return;
			}
		}
		public void PointPropsUpdatedEvent(int id, double x, double y, double z, TerrainPoint point)
		{
			if (m_PointPropsUpdatedEventDelegate != null)
			{
				m_PointPropsUpdatedEventDelegate(id, x, y, z, point);
				return;
			}
		}
		public void BreaklineAddedEvent(TerrainBreakline breakline, Mbr2D extent)
		{
			if (m_BreaklineAddedEventDelegate != null)
			{
				m_BreaklineAddedEventDelegate(breakline, extent);
				return;
			}
		}
		public void BreaklineDeletedEvent(double x, double y, double z, bool flag, Mbr2D extent)
		{
			if (m_BreaklineDeletedEventDelegate != null)
			{
				m_BreaklineDeletedEventDelegate(x, y, z, flag, extent);
				return;
			}
		}
		/// <summary>
		/// vertex, previous and next are interface references forwarded as they arrive. The sink
		/// does no checks, so a null neighbour reaches the handler unchanged.
		/// </summary>
		public void BreaklineVertexInsertedEvent(int index, IPoint3D vertex, IPoint3D previous, IPoint3D next, Mbr2D extent)
		{
			if (m_BreaklineVertexInsertedEventDelegate != null)
			{
				m_BreaklineVertexInsertedEventDelegate(index, vertex, previous, next, extent);
				return;
			}
		}
		public void BreaklineVertexDeletedEvent(int index, double x, double y, double z, Mbr2D extent)
		{
			if (m_BreaklineVertexDeletedEventDelegate != null)
			{
				m_BreaklineVertexDeletedEventDelegate(index, x, y, z, extent);
				return;
			}
		}
		public void BreaklineVertexMovedEvent(int index, IPoint3D vertex, double x, double y, double z, Mbr2D extent)
		{
			if (m_BreaklineVertexMovedEventDelegate != null)
			{
				m_BreaklineVertexMovedEventDelegate(index, vertex, x, y, z, extent);
				return;
			}
		}
		public void BreaklinePropsUpdatedEvent(int id, double x, double y, double z, TerrainBreakline breakline)
		{
			if (m_BreaklinePropsUpdatedEventDelegate != null)
			{
				m_BreaklinePropsUpdatedEventDelegate(id, x, y, z, breakline);
				return;
			}
		}
		/// <summary>
		/// Being internal, this constructor lets only code inside this assembly create a sink. The
		/// explicit null and zero assignments match the field defaults.
		/// </summary>
		internal ITerrainEditEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_PointAddedEventDelegate = null;
			this.m_PointDeletedEventDelegate = null;
			this.m_PointMovedEventDelegate = null;
			this.m_PointZUpdatedEventDelegate = null;
			this.m_PointPropsUpdatedEventDelegate = null;
			this.m_BreaklineAddedEventDelegate = null;
			this.m_BreaklineDeletedEventDelegate = null;
			this.m_BreaklineVertexInsertedEventDelegate = null;
			this.m_BreaklineVertexDeletedEventDelegate = null;
			this.m_BreaklineVertexMovedEventDelegate = null;
			this.m_BreaklinePropsUpdatedEventDelegate = null;
		}
	}
}
