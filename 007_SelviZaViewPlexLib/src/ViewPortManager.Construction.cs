using System;
using System.Collections;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	public partial class ViewPortManager
	{
		/// <summary>
		/// A manager of numViews viewports laid out in numRows by numCols. The viewports
		/// themselves are made on the first Show. The manager takes the parent's next manager
		/// number as its own. With a form as mdiParent it is an MDI child of that form; with null
		/// it is a window of its own. System mouse devices that the device manager adds or removes
		/// are handed to its viewports with the trapper.
		/// </summary>
		public ViewPortManager(ViewPlex parent, int numRows, int numCols, DeviceManager devMgr, ISysMouseTrapper trapper, int numViews, object mdiParent)
		{
			m_parent = parent;
			m_ViewPorts = new ArrayList();
			m_numRows = numRows;
			m_numCols = numCols;
			m_numViews = numViews;
			m_devMgr = devMgr;
			m_mouseTrapper = trapper;
			m_instanceNumber = parent.NextViewPortManagerNumber++;
			m_NextViewPortNumber = 0;
			m_allowUserClose = true;

			InitializeComponent();

			this.MdiParent = mdiParent as Form;
			if (m_devMgr != null)
			{
				m_devMgr.deviceAdded += new IDeviceManagerEvents_deviceAddedEventHandler(this.ViewPortManager_DeviceAdded);
				m_devMgr.deviceRemoved += new IDeviceManagerEvents_deviceRemovedEventHandler(this.ViewPortManager_DeviceRemoved);
			}
		}
	}
}
