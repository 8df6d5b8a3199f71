using SelviZa.TALMETRA.Interop;

namespace SelviZa.TECmds
{
	public partial class PointTool
	{
		/// <summary>
		/// Follows the resolution of the data the model adds: the tool works on full-resolution
		/// data only.
		/// </summary>
		private void ConnectToTinEvents(ITinEvents_Event tinEvents)
		{
			if (tinEvents != null)
				tinEvents.DataAdded += new ITinEvents_DataAddedEventHandler(DataAddedHandler);
		}

		private void DisconnectFromTinEvents(ITinEvents_Event tinEvents)
		{
			if (tinEvents != null)
				tinEvents.DataAdded -= new ITinEvents_DataAddedEventHandler(DataAddedHandler);
		}
	}
}
