using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	public partial class PyramidStatus
	{
		/// <summary>
		/// Follows the resolution of the data the model adds, and empties the panel when the
		/// model is cleared; null stops following the last model.
		/// </summary>
		public void SetCallbacks(ITerrainModel modl)
		{
			if (m_TinEvnt != null && m_TinEvntHdlr != null)
			{
				m_TinEvnt.DataAdded -= m_TinEvntHdlr;
				m_TinEvnt.Cleared -= new ITinEvents_ClearedEventHandler(DataUnloadededHandler);
			}

			m_TinEvnt = modl as ITinEvents_Event;
			m_TinEvntHdlr = null;

			if (m_TinEvnt != null)
			{
				m_TinEvntHdlr = new ITinEvents_DataAddedEventHandler(DataAddedHandler);
				m_TinEvnt.DataAdded += m_TinEvntHdlr;
				m_TinEvnt.Cleared += new ITinEvents_ClearedEventHandler(DataUnloadededHandler);
			}
		}
	}
}
