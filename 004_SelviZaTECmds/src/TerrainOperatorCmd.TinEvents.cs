using SelviZa.TALMETRA.Interop;
using SelviZa.TEDialogs;

namespace SelviZa.TECmds
{
	public partial class TerrainOperatorCmd : ITerrainOperatorCmd3
	{
		bool is_feathering = false;

		/// <summary>
		/// An operator that is not allowed on pyramid data follows the resolution of the data the
		/// model adds and is switched off while only reduced-resolution data is loaded. Connecting
		/// again first drops the earlier connection, so AllowIfPyramid can reconnect.
		/// </summary>
		private void ConnectToTinEvents(ITinEvents_Event tinEvents)
		{
			if (tinEvents == null)
				return;
			tinEvents.DataAdded -= new ITinEvents_DataAddedEventHandler(DataAddedHandler);
			if (!allow_on_pyramid)
				tinEvents.DataAdded += new ITinEvents_DataAddedEventHandler(DataAddedHandler);
		}

		private void DisconnectFromTinEvents(ITinEvents_Event tinEvents)
		{
			if (tinEvents != null)
				tinEvents.DataAdded -= new ITinEvents_DataAddedEventHandler(DataAddedHandler);
		}

		#region ITerrainOperatorCmd3 Member
		/// <summary>
		/// Marks the operator that creates a feathering buffer; the edit panel enables it only
		/// while the selection has at most one area.
		/// </summary>
		public bool Feathering
		{
			get { return is_feathering; }
			set { is_feathering = value; }
		}
		#endregion
	}
}
