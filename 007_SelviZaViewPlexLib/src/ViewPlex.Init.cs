using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// The ground point, the motion devices, auto focus and the project's unloading: the steps of
	/// Initialize that set up the window's point and device objects.
	/// </summary>
	public partial class ViewPlex
	{
		/// <summary>
		/// The ground point that every viewport's cursor follows: the point link keeps it and
		/// each viewport's own ground point together. The status bar shows it. A project's
		/// coordinate system is given to it when the project loads and whenever the project
		/// reports a change.
		/// </summary>
		private void InitializeGroundPoint()
		{
			m_VPGround = new PointMgrClass();
			m_PointLink = new PointLinkClass();
			m_PointLink.AddPoint(m_VPGround);
			m_VPStatusBar.PointManager = m_VPGround;

			this.ProjectLoaded += new ProjectLoadedEventHandler(this.ViewPlex_ProjectCoordinateSystem);
		}

		/// <summary>
		/// The device manager and the system mouse trapper that viewports hand mouse input to.
		/// A system mouse device, when one is added, gets the trapper. The user's device settings
		/// are read back from the last session.
		/// </summary>
		private void InitializeMotionDevice()
		{
			_deviceManager = new DeviceManagerClass();
			_mouseTrapper = new SysMouseTrapperClass();
			_deviceManager.deviceAdded += new IDeviceManagerEvents_deviceAddedEventHandler(this.HandleDeviceAdded);
			_deviceManager.deviceRemoved += new IDeviceManagerEvents_deviceRemovedEventHandler(this.HandleDeviceRemoved);
			LoadMotionDeviceSettings();
		}

		/// <summary>
		/// With auto focus, every move of the ground point gives the focus back to the active
		/// viewport, so that keys keep reaching it.
		/// </summary>
		private void InitializeAutoFocus()
		{
			if (m_AutoFocusActiveViewport)
			{
				m_VPGround.PointMovedEvent += new ILGGMPointMovedEvent_PointMovedEventEventHandler(this.ViewPlex_ResetFocusOnPointMove);
			}
		}

		/// <summary>
		/// Follows the project's coordinate system from now on, starting with the current one.
		/// </summary>
		private void ViewPlex_ProjectCoordinateSystem(object sender, IProject2 pj)
		{
			IAssetEvents_Event events = pj as IAssetEvents_Event;
			if (events != null)
			{
				events.add_CoordinateSystemChanged(new IAssetEvents_CoordinateSystemChangedEventHandler(this.ViewPlex_CoordinateSystemChanged));
			}
			ViewPlex_CoordinateSystemChanged();
		}

		/// <summary>
		/// Stops following the project's coordinate system and tells the listeners that the
		/// project is gone.
		/// </summary>
		protected void OnProjectUnloaded(IProject2 pj)
		{
			IAssetEvents_Event events = pj as IAssetEvents_Event;
			if (events != null)
			{
				events.remove_CoordinateSystemChanged(new IAssetEvents_CoordinateSystemChangedEventHandler(this.ViewPlex_CoordinateSystemChanged));
			}
			if (m_projectUnloaded != null)
			{
				m_projectUnloaded(this, pj);
			}
		}
	}
}
