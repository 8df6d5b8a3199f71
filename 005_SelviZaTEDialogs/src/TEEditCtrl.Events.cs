namespace SelviZa.TEDialogs
{
    using System;
    using SelviZa.TALMETRA.Interop;

    public partial class TEEditCtrl
    {
        /// <summary>
        /// Listens to the terrain model: the end of an edit refreshes undo and redo, added data
        /// and a cleared model set the operators' state, and a changed selection area decides the
        /// feathering operator.
        /// </summary>
        private void AddEvents()
        {
            ITerrainModelEvents_Event modelEvents = m_TerrainModel as ITerrainModelEvents_Event;
            if (modelEvents != null)
            {
                modelEvents.OnEndEdit += new ITerrainModelEvents_OnEndEditEventHandler(OnEndEditHandler);
                modelEvents.OnPolygonSelectionChanged += new ITerrainModelEvents_OnPolygonSelectionChangedEventHandler(OnPolygonSelectionChangedHandler);
            }

            ITinEvents_Event tinEvents = m_TerrainModel as ITinEvents_Event;
            if (tinEvents != null)
            {
                tinEvents.DataAdded += new ITinEvents_DataAddedEventHandler(DataAddedHandler);
                tinEvents.Cleared += new ITinEvents_ClearedEventHandler(DataUnloadedHandler);
            }
        }

        /// <summary>
        /// Stops listening to the model that m_TerrainModel still holds.
        /// </summary>
        private void RemoveEvents()
        {
            ITerrainModelEvents_Event modelEvents = m_TerrainModel as ITerrainModelEvents_Event;
            if (modelEvents != null)
            {
                modelEvents.OnEndEdit -= new ITerrainModelEvents_OnEndEditEventHandler(OnEndEditHandler);
                modelEvents.OnPolygonSelectionChanged -= new ITerrainModelEvents_OnPolygonSelectionChangedEventHandler(OnPolygonSelectionChangedHandler);
            }

            ITinEvents_Event tinEvents = m_TerrainModel as ITinEvents_Event;
            if (tinEvents != null)
            {
                tinEvents.DataAdded -= new ITinEvents_DataAddedEventHandler(DataAddedHandler);
                tinEvents.Cleared -= new ITinEvents_ClearedEventHandler(DataUnloadedHandler);
            }
        }
    }
}
