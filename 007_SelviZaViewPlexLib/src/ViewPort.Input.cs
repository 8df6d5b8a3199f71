using System;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// The ViewPort's cursor and input: its three point managers (ground, left image, right image) and
	/// how they follow each other by measure mode, how the image follows the cursor by cursor mode, and
	/// where its mouse and keys go: the zoom and roam modes to the ViewPort itself, collection to the
	/// cursor and the command manager's current tool, clicks and keys to its manager (MouseUp, KeyDown).
	/// </summary>
	public partial class ViewPort
	{
		/// <summary>Image points hold the column in X and the row in Y.</summary>
		private PointMgr m_leftPoint;
		private PointMgr m_rightPoint;
		/// <summary>Set while the image points are being moved from the ground point.</summary>
		private bool m_updatingImagePoints;
		/// <summary>The image whose point is moving the ground point: 0 left, 1 right, -1 none.</summary>
		private int m_imageMoving = -1;

		private MouseButtons m_buttons = MouseButtons.None;
		private Point m_downPoint;
		/// <summary>Where the mouse was last seen over the view; empty after it left.</summary>
		private Point? m_lastMouse;

		#region Point managers

		private void InitializePoints()
		{
			m_leftPoint = new PointMgrClass();
			m_rightPoint = new PointMgrClass();
			m_leftPoint.PointMovedEvent += new ILGGMPointMovedEvent_PointMovedEventEventHandler(LeftPointMoved);
			m_rightPoint.PointMovedEvent += new ILGGMPointMovedEvent_PointMovedEventEventHandler(RightPointMoved);
		}

		public PointMgr GetGroundPoint()
		{
			return (PointMgr)m_display.GroundPointManager;
		}

		public PointMgr GetLeftPointMgr()
		{
			return m_leftPoint;
		}

		public PointMgr GetRightPointMgr()
		{
			return m_rightPoint;
		}

		/// <summary>The point that the mouse and the devices move: an image's in the modes that measure on it, else the ground point.</summary>
		public PointMgr GetActivePoint()
		{
			switch (m_measureMode)
			{
				case PentaviewMeasureMode.PMM_LEFT:
				case PentaviewMeasureMode.PMM_LEFT_SYNC:
				case PentaviewMeasureMode.PMM_IMAGE_SYNC:
					return m_leftPoint;
				case PentaviewMeasureMode.PMM_RIGHT:
				case PentaviewMeasureMode.PMM_RIGHT_SYNC:
					return m_rightPoint;
				default:
					return GetGroundPoint();
			}
		}

		public void SetGroundPoint(double x, double y, double z)
		{
			m_display.PutGroundPoint(x, y, z);
		}

		private void MoveGroundPoint(double x, double y, double z)
		{
			double gx, gy, gz;
			m_display.GetGroundPoint(out gx, out gy, out gz);
			if (gx != x || gy != y || gz != z)
				SetGroundPoint(x, y, z);
		}

		/// <summary>Line and sample of the ground point in the chosen image (the left one for both).</summary>
		public bool GroundToImage(ImageSelection whichImage, double x, double y, double z, ref double l, ref double s)
		{
			bool left = whichImage != ImageSelection.Right;
			if (whichImage == ImageSelection.Both && !IsLeftImageLoaded)
				left = false;
			if (!(left ? IsLeftImageLoaded : IsRightImageLoaded))
				return false;
			bool result;
			m_display.GroundToImage(left, x, y, z, out l, out s, out result);
			return result;
		}

		/// <summary>Screen (client) pixel of the ground point in the view's main pane.</summary>
		public void GroundToScreen(double x, double y, double z, out int sx, out int sy)
		{
			m_display.ConvertGroundToScreen(x, y, z, out sx, out sy);
		}

		/// <summary>
		/// The ground point at height z that the image shows at line l and sample s: GroundToImage solved
		/// for x and y by Newton's method, starting from x and y as given.
		/// </summary>
		private bool ImageToGround(bool left, double l, double s, double z, ref double x, ref double y)
		{
			for (int i = 0; i < 30; i++)
			{
				double l0, s0, lx, sx, ly, sy;
				bool inside;
				m_display.GroundToImage(left, x, y, z, out l0, out s0, out inside);
				double dl = l - l0, ds = s - s0;
				if (Math.Abs(dl) < 1e-6 && Math.Abs(ds) < 1e-6)
					return true;
				double h = 1e-6 * (1 + Math.Abs(x) + Math.Abs(y));
				m_display.GroundToImage(left, x + h, y, z, out lx, out sx, out inside);
				m_display.GroundToImage(left, x, y + h, z, out ly, out sy, out inside);
				double a = (lx - l0) / h, b = (ly - l0) / h, c = (sx - s0) / h, d = (sy - s0) / h;
				double det = a * d - b * c;
				if (det == 0 || double.IsNaN(det))
					return false;
				x += (d * dl - b * ds) / det;
				y += (a * ds - c * dl) / det;
			}
			return false;
		}

		/// <summary>
		/// The image points follow the ground point, except in the modes that move one image alone; the
		/// image follows the cursor by the cursor mode.
		/// </summary>
		private void Display_GroundCoordChanged(double x, double y, double z)
		{
			bool imageAlone = m_measureMode == PentaviewMeasureMode.PMM_LEFT || m_measureMode == PentaviewMeasureMode.PMM_RIGHT;
			if (!imageAlone && !m_updatingImagePoints)
			{
				m_updatingImagePoints = true;
				try
				{
					if (m_imageMoving != 0)
						UpdateImagePoint(true, m_leftPoint, x, y, z);
					if (m_imageMoving != 1)
						UpdateImagePoint(false, m_rightPoint, x, y, z);
				}
				finally
				{
					m_updatingImagePoints = false;
				}
			}
			FollowCursor(x, y, z);
		}

		private void UpdateImagePoint(bool left, PointMgr point, double x, double y, double z)
		{
			if (!(left ? IsLeftImageLoaded : IsRightImageLoaded))
				return;
			double l, s;
			bool inside;
			m_display.GroundToImage(left, x, y, z, out l, out s, out inside);
			point.SetPoint(s, l, 0);
		}

		private void LeftPointMoved(double x, double y, double z, bool adjusted)
		{
			ImagePointMoved(true, x, y);
		}

		private void RightPointMoved(double x, double y, double z, bool adjusted)
		{
			ImagePointMoved(false, x, y);
		}

		/// <summary>An image point moved from outside moves the ground point to where that image shows it.</summary>
		private void ImagePointMoved(bool left, double column, double row)
		{
			if (m_updatingImagePoints || m_imageMoving >= 0 || !(left ? IsLeftImageLoaded : IsRightImageLoaded))
				return;
			m_imageMoving = left ? 0 : 1;
			try
			{
				double x, y, z;
				m_display.GetGroundPoint(out x, out y, out z);
				if (ImageToGround(left, row, column, z, ref x, ref y))
					m_display.PutGroundPoint(x, y, z);
			}
			finally
			{
				m_imageMoving = -1;
			}
		}

		/// <summary>
		/// A fixed cursor keeps the image moving under it; a fixed image with recentring, and a roaming
		/// image, bring the image back under the cursor when it nears the edge.
		/// </summary>
		private void FollowCursor(double x, double y, double z)
		{
			if (!IsLeftImageLoaded && !IsRightImageLoaded)
				return;
			if (m_cursorMode == CollectionMode.FixedCursor)
			{
				m_display.CenterDisplayOnGroundPoint();
			}
			else if (AutoRecenter || m_cursorMode == CollectionMode.RoamingImage)
			{
				bool nearEdge;
				m_display.GroundPointNearEdge(x, y, z, RecenterMargin, out nearEdge);
				if (nearEdge)
					m_display.CenterDisplayOnGroundPoint();
			}
		}

		#endregion

		#region Mouse

		private void InitializeInput()
		{
			m_display.OnLButtonDown += delegate (int x, int y) { ButtonDown(MouseButtons.Left, x, y); };
			m_display.OnRButtonDown += delegate (int x, int y) { ButtonDown(MouseButtons.Right, x, y); };
			m_display.OnMButtonDown += delegate (int x, int y) { ButtonDown(MouseButtons.Middle, x, y); };
			m_display.OnLButtonUp += delegate (int x, int y) { ButtonUp(MouseButtons.Left, x, y); };
			m_display.OnRButtonUp += delegate (int x, int y) { ButtonUp(MouseButtons.Right, x, y); };
			m_display.OnMButtonUp += delegate (int x, int y) { ButtonUp(MouseButtons.Middle, x, y); };
			m_display.OnMouseMove += new _IPentaviewCtlEvents_OnMouseMoveEventHandler(Display_MouseMove);
			m_display.OnMouseWheel += new _IPentaviewCtlEvents_OnMouseWheelEventHandler(Display_MouseWheel);
			m_display.OnKeyDown += new _IPentaviewCtlEvents_OnKeyDownEventHandler(Display_KeyDown);
			m_display.OnKeyUp += new _IPentaviewCtlEvents_OnKeyUpEventHandler(Display_KeyUp);
			m_display.OnMouseLeave += delegate { m_lastMouse = null; };
		}

		private bool Collecting
		{
			get { return m_mouseMode == MouseModeType.MouseCollection || m_mouseMode == MouseModeType.MouseAutoToggle; }
		}

		private void ButtonDown(MouseButtons button, int x, int y)
		{
			m_buttons |= button;
			m_downPoint = new Point(x, y);
			m_lastMouse = m_downPoint;
			if (Collecting)
			{
				double gx, gy, gz;
				m_display.GetGroundPoint(out gx, out gy, out gz);
				ToolMouseDown(button, gx, gy, gz);
			}
		}

		private void ButtonUp(MouseButtons button, int x, int y)
		{
			m_buttons &= ~button;
			if (button == MouseButtons.Left && m_mouseMode == MouseModeType.MouseZoomIn)
			{
				if (Math.Abs(x - m_downPoint.X) > 4 && Math.Abs(y - m_downPoint.Y) > 4)
					ZoomToBox(Rectangle.FromLTRB(Math.Min(x, m_downPoint.X), Math.Min(y, m_downPoint.Y), Math.Max(x, m_downPoint.X), Math.Max(y, m_downPoint.Y)));
				else
					ZoomAt(x, y, ClickZoomFactor);
			}
			else if (button == MouseButtons.Left && m_mouseMode == MouseModeType.MouseZoomOut)
			{
				ZoomAt(x, y, 1 / ClickZoomFactor);
			}
			else if (Collecting)
			{
				double gx, gy, gz;
				m_display.GetGroundPoint(out gx, out gy, out gz);
				ToolMouseUp(button, gx, gy, gz);
			}
			OnMouseUp(new MouseEventArgs(button, 1, x, y, 0));
		}

		/// <summary>
		/// Collecting, the active point follows the mouse (or, with a fixed cursor, moves by the mouse's
		/// motion while the image follows); roaming, a drag moves the image with the mouse.
		/// </summary>
		private void Display_MouseMove(int x, int y)
		{
			Point last = m_lastMouse ?? new Point(x, y);
			m_lastMouse = new Point(x, y);
			bool loaded = IsLeftImageLoaded || IsRightImageLoaded;
			double gx, gy, gz;
			m_display.GetGroundPoint(out gx, out gy, out gz);
			if (m_mouseMode == MouseModeType.MouseRoam)
			{
				if ((m_buttons & MouseButtons.Left) != 0 && loaded)
				{
					double dx, dy;
					GroundMotion(last, new Point(x, y), gz, out dx, out dy);
					SetGroundPoint(gx - dx, gy - dy, gz);
					m_display.CenterDisplayOnGroundPoint();
				}
				return;
			}
			if (!Collecting)
				return;
			if (loaded && m_measureMode != PentaviewMeasureMode.PMM_NONE)
			{
				double nx, ny, nz;
				if (m_cursorMode == CollectionMode.FixedCursor)
				{
					double dx, dy;
					GroundMotion(last, new Point(x, y), gz, out dx, out dy);
					nx = gx + dx;
					ny = gy + dy;
				}
				else
				{
					m_display.GetGroundPointFromScreen(gz, x, y, out nx, out ny, out nz);
				}
				MoveActivePoint(nx, ny, gz);
				m_display.GetGroundPoint(out gx, out gy, out gz);
			}
			ToolMouseMove(gx, gy, gz);
		}

		/// <summary>The ground distance between two screen points of the view.</summary>
		private void GroundMotion(Point from, Point to, double z, out double dx, out double dy)
		{
			double x0, y0, x1, y1, gz;
			m_display.GetGroundPointFromScreen(z, from.X, from.Y, out x0, out y0, out gz);
			m_display.GetGroundPointFromScreen(z, to.X, to.Y, out x1, out y1, out gz);
			dx = x1 - x0;
			dy = y1 - y0;
		}

		/// <summary>Moves the active point to the ground point, through its image when it is an image point.</summary>
		private void MoveActivePoint(double x, double y, double z)
		{
			PointMgr active = GetActivePoint();
			if (active == m_leftPoint || active == m_rightPoint)
			{
				double l, s;
				bool inside;
				m_display.GroundToImage(active == m_leftPoint, x, y, z, out l, out s, out inside);
				active.SetPoint(s, l, 0);
			}
			else
			{
				active.SetPoint(x, y, z);
			}
		}

		private void Display_MouseWheel(int wParam, int lParam)
		{
			int delta = (short)(wParam >> 16);
			if (delta > 0)
				ZoomIn(WheelZoomFactor);
			else if (delta < 0)
				ZoomOut(WheelZoomFactor);
		}

		/// <summary>Moves the cursor to the clicked point, centres it and zooms by the factor.</summary>
		private void ZoomAt(int x, int y, double factor)
		{
			if (!IsLeftImageLoaded && !IsRightImageLoaded)
				return;
			double gx, gy, gz, z;
			m_display.GetGroundPoint(out gx, out gy, out z);
			m_display.GetGroundPointFromScreen(z, x, y, out gx, out gy, out gz);
			CenterPoint(gx, gy, z);
			ZoomIn(factor);
		}

		/// <summary>Shows the part of the view inside the box (client pixels) across the view.</summary>
		private void ZoomToBox(Rectangle box)
		{
			if (!IsLeftImageLoaded && !IsRightImageLoaded)
				return;
			ZoomAt(box.X + box.Width / 2, box.Y + box.Height / 2, 1);
			Rectangle pane = m_display.ClientRectangle;
			foreach (Rectangle bounds in new Rectangle[] { StereoBounds, LeftMonoBounds, RightMonoBounds })
			{
				Rectangle client = m_display.RectangleToClient(bounds);
				if (!bounds.IsEmpty && client.Contains(m_downPoint))
					pane = client;
			}
			ZoomIn(Math.Min((double)pane.Width / box.Width, (double)pane.Height / box.Height));
		}

		#endregion

		#region Keys

		/// <summary>The view's keys go to its manager (KeyDown: Tab moves to the next view) and to the current tool.</summary>
		private void Display_KeyDown(int wParam, int lParam)
		{
			KeyEventArgs e = new KeyEventArgs((Keys)wParam | Control.ModifierKeys);
			OnKeyDown(e);
			if (!e.Handled)
				ToolKeyDown(e.KeyData);
		}

		private void Display_KeyUp(int wParam, int lParam)
		{
			KeyEventArgs e = new KeyEventArgs((Keys)wParam | Control.ModifierKeys);
			OnKeyUp(e);
			if (!e.Handled)
				ToolKeyUp(e.KeyData);
		}

		#endregion

		#region The current tool

		/// <summary>The main window's command manager, which hands the input on to its current tool.</summary>
		private IStandInToolEvents Tools
		{
			get { return Plex == null ? null : Plex.CommandManager as IStandInToolEvents; }
		}

		private void ToolMouseDown(MouseButtons button, double x, double y, double z)
		{
			if (Tools != null)
				Tools.MouseDown(button, Control.ModifierKeys, x, y, z);
		}

		private void ToolMouseUp(MouseButtons button, double x, double y, double z)
		{
			if (Tools != null)
				Tools.MouseUp(button, Control.ModifierKeys, x, y, z);
		}

		private void ToolMouseMove(double x, double y, double z)
		{
			if (Tools != null)
				Tools.MouseMove(x, y, z);
		}

		private void ToolKeyDown(Keys keyData)
		{
			if (Tools != null)
				Tools.KeyDown(keyData);
		}

		private void ToolKeyUp(Keys keyData)
		{
			if (Tools != null)
				Tools.KeyUp(keyData);
		}

		#endregion
	}
}
