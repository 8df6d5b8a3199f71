using SelviZa.TALMETRA.Interop;

namespace SelviZa.TECmds
{
    public partial class PostEditorCmd
    {
        //Follows the resolution of the data the model adds: posts are edited on full-resolution
        //data only.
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
