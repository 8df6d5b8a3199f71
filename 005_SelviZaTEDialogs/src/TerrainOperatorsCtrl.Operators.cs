using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	public partial class TerrainOperatorsCtrl
	{
		/// <summary>
		/// Takes the model whose added data and clearing set the operators' enabled state, and
		/// stops listening to the one before.
		/// </summary>
		public void InitTerrainOperators(ITerrainModel modl)
		{
			ITinEvents_Event tinEvents = m_TerrainModel as ITinEvents_Event;
			if (tinEvents != null)
			{
				tinEvents.DataAdded -= new ITinEvents_DataAddedEventHandler(DataAddedHandler);
				tinEvents.Cleared -= new ITinEvents_ClearedEventHandler(DataUnloadedHandler);
			}

			m_TerrainModel = modl;

			tinEvents = m_TerrainModel as ITinEvents_Event;
			if (tinEvents != null)
			{
				tinEvents.DataAdded += new ITinEvents_DataAddedEventHandler(DataAddedHandler);
				tinEvents.Cleared += new ITinEvents_ClearedEventHandler(DataUnloadedHandler);
			}
		}
	}
}
