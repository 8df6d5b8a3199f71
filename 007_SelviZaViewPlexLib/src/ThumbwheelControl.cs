/*
 * Draws a thumbwheel: a shaded cylinder with moving notches that the user drags to change a double
 * value, with an optional progress bar beside it showing that value between MinValue and MaxValue.
 * A left-button press on the control records the start point and the start value. Later mouse-move
 * and left-button-up messages arrive through ProcessWindowsMessages, which turns the pixel offset
 * into a clamped new value, raises ValueChanged and repaints at once. OnResize splits the client
 * area into m_WheelRect and m_ProgressRect, and OnPaint builds each frame in an off-screen bitmap:
 * progress first, then the wheel from a cached gradient bitmap with notches drawn over it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

namespace SelviZa.ViewPlexLib
{
	[ToolboxBitmap(typeof(ThumbwheelControl), "ThumbwheelControl.bmp")]
	[ToolboxItem(true)]
	public class ThumbwheelControl : Control, IWindowsMessageReceiver
	{
		/// <summary>
		/// Win32 message codes that ProcessWindowsMessages compares with its msg argument.
		/// </summary>
		internal enum Msg
		{
			WM_MOUSEMOVE = 0x0200,
			WM_MOUSELEAVE = 0x02A3,
			WM_NCMOUSELEAVE = 0x02A2,
			WM_LBUTTONUP = 0x202,
		}

		public enum EnumOrientation
		{
			Horizontal,
			Vertical
		}

		#region Events
		/// <summary>
		/// Handlers receive the pixel offset of the pointer from the drag start, not CurrentValue;
		/// read CurrentValue for the value itself.
		/// </summary>
		public delegate void ValueChangedEventHandler(int val);
		public event ValueChangedEventHandler ValueChanged;

		/// <summary>
		/// Raised on a left-button press, before the drag start point and start value are recorded.
		/// </summary>
		public event EventHandler TrackingStarted;

		/// <summary>
		/// Raised when a left-button-up message arrives during a drag, after the final value is
		/// applied and painted and before the tracking state is reset.
		/// </summary>
		public event EventHandler TrackingStopped;
		#endregion

		#region Properties

		[Category("Thumbwheel")]
		[Description("Horizontal or vertical layout")]
		public EnumOrientation Orientation
		{
			get { return m_Orientation; }
			// Changing the orientation reruns the layout in OnResize, which also drops both cached
			// bitmaps and invalidates.
			set
			{
				m_Orientation = value;
				OnResize(EventArgs.Empty);
			}
		}

		[Category("Thumbwheel")]
		[Description("The border style to use.")]
		[DefaultValue(Border3DStyle.RaisedOuter)]
		public Border3DStyle BorderStyle
		{
			get { return m_BorderStyle; }
			// The border is part of the cached wheel bitmap, so the cache is dropped here to be
			// redrawn with the new style; the two wheel color setters below do the same.
			set
			{
				m_BorderStyle = value;
				m_Background = null;
				Invalidate();
			}
		}

		[Category("Thumbwheel")]
		[Description("Wheel Color")]
		[DefaultValue(typeof(Color), "System.Drawing.SystemColors.ControlDark")]
		public Color WheelColor
		{
			get { return m_WheelColor; }
			set
			{
				m_WheelColor = value;
				m_Background = null;
				Invalidate();
			}
		}

		[Category("Thumbwheel")]
		[Description("Hightlight Color")]
		[DefaultValue(typeof(Color), "ControlLight")]
		public Color HightlightColor
		{
			get { return m_HighlightColor; }
			set
			{
				m_HighlightColor = value;
				m_Background = null;
				Invalidate();
			}
		}

		[Category("Progress")]
		[Description("The Borderstyle of the progress bar.")]
		[DefaultValue(Border3DStyle.SunkenOuter)]
		public Border3DStyle ProgressBorderStyle
		{
			get { return m_ProgressBorderStyle; }
			// The progress bar is drawn fresh on every paint with no cache, so the progress
			// setters only invalidate.
			set
			{
				m_ProgressBorderStyle = value;
				Invalidate();
			}
		}

		[Category("Progress")]
		[Description("Progress Color")]
		[DefaultValue(typeof(Color),"Highlight")]
		public Color ProgressColor
		{
			get { return m_ProgressColor; }
			set
			{
				m_ProgressColor = value;
				Invalidate();
			}
		}

		[Category("Progress")]
		[Description("Progress Color 2")]
		[DefaultValue(typeof(Color), "Highlight")]
		public Color ProgressColor2
		{
			get { return m_ProgressColor2; }
			set
			{
				m_ProgressColor2 = value;
				Invalidate();
			}
		}

		[Category("Progress")]
		[Description("Display the progress meter")]
		[DefaultValue(typeof(bool), "True")]
		public bool ShowProgress
		{
			get { return m_ShowProgress; }
			set
			{
				m_ShowProgress = value;
				OnResize(EventArgs.Empty);
			}
		}

		[Category("Progress")]
		[Description("Display the progress on top (horizontal) or on left side (vertical).")]
		[DefaultValue(typeof(bool), "False")]
		public bool ShowTopOrLeft
		{
			get { return m_ShowTopOrLeft; }
			set
			{
				m_ShowTopOrLeft = value;
				OnResize(EventArgs.Empty);
			}
		}

		[Category("Thumbwheel")]
		[Description("Spacing of notches")]
		[DefaultValue(typeof(int), "10")]
		public int NotchSpacing
		{
			get { return m_NotchSpacing; }
			// Notches are recomputed on every paint. A value of zero makes the remainder in the
			// notch drawing throw, which DrawControl catches, so the wheel then shows without
			// notches.
			set
			{
				m_NotchSpacing = value;
				Invalidate();
			}
		}

		[Category("Progress")]
		[Description("Current Value")]
		[DefaultValue(typeof(double), "50.0")]
		public double CurrentValue
		{
			get { return m_CurrentValue; }
			// This setter, MinValue, MaxValue and SetRange do not clamp; the value is clamped to
			// the range only in ProcessWindowsMessages during a drag.
			set
			{
				m_CurrentValue = value;
				Invalidate();
			}
		}

		[Category("Progress")]
		[Description("Minimum Value")]
		[DefaultValue(typeof(double), "0.0")]
		public double MinValue
		{
			get { return m_MinValue; }
			set
			{
				m_MinValue = value;
				Invalidate();
			}
		}

		[Category("Progress")]
		[Description("Maximum Value")]
		[DefaultValue(typeof(double), "100.0")]
		public double MaxValue
		{
			get { return m_MaxValue; }
			set
			{
				m_MaxValue = value;
				Invalidate();
			}
		}

		[Category("Progress")]
		[Description("Sensitivity of the Thumbwheel")]
		[DefaultValue(typeof(double), "1.0")]
		public double Sensitivity
		{
			get { return m_Sensitivity; }
			// Value units per pixel of drag: with a start value of 50 and Sensitivity 0.5, a 40
			// pixel drag gives 70.
			set { m_Sensitivity = value; }
		}

		public string ToolTipText
		{
			// Write-only; the text is handed to the ToolTip, which shows it only while ShowToolTip
			// is true.
			set
			{
				m_ToolTipText = value;
				m_ToolTip.SetToolTip(this, m_ToolTipText);
			}
		}

		public bool ShowToolTip
		{
			get
			{
				return m_ToolTip.Active;
			}
			set
			{
				m_ToolTip.Active = value;
			}
		}

		#endregion

		#region Fields
		// Required designer variable.
		private System.ComponentModel.Container components = null;

		private EnumOrientation m_Orientation;

		private bool m_ShowTopOrLeft;

		private Border3DStyle m_ProgressBorderStyle = Border3DStyle.SunkenOuter;

		private Border3DStyle m_BorderStyle = Border3DStyle.RaisedOuter;

		/// <summary>
		/// Cached wheel image at the size of m_WheelRect holding the gradient and border; null
		/// means it is rebuilt on the next DrawControl.
		/// </summary>
		private Bitmap m_Background;

		/// <summary>
		/// Off-screen frame at full control size; set to null on resize so OnPaint allocates one at
		/// the new size.
		/// </summary>
		private Bitmap m_Buffer;

		private bool m_isTracking;                 //is used to determine if a tracking sequence is active
		private Point m_initialMouseDown;          //will hold the mouse position at tracking begin
		private Color m_WheelColor;                //the color of the control ( in its normal state )
		private Color m_HighlightColor;            //the controls highlight color ( is used for border and central blend )

		private int m_NotchSpacing;                //This will helt to set the spacing of the notches
		private int m_Value;                       //is used to hold an external & until now unhandled WM_MOUSEMOVE value

		private ToolTip m_ToolTip;                  //Tooltip of ThumbwheelControl
		private string m_ToolTipText;              //tooltip text

		private bool m_ShowProgress;
		private Color m_ProgressColor;             //will hold the color of the progress indicator
		private Color m_ProgressColor2;             //will hold the color of the progress indicator
		private double m_Sensitivity;              //This is the amount the value changes per screen pixel the wheel is moved

		private double m_MinValue;                 //value at left blend start
		private double m_MaxValue;                 //value on right blend end
		private double m_CurrentValue;             //value in between that we are currently at
		/// <summary>
		/// Anchor for a drag: the new value is this plus the pixel offset times Sensitivity.
		/// </summary>
		private double m_TrackStartValue;          //value in between we were when tracking began

		/// <summary>
		/// Areas for the wheel and the progress bar, computed in OnResize and read by the drawing
		/// methods.
		/// </summary>
		private Rectangle m_WheelRect;
		private Rectangle m_ProgressRect;
		#endregion

		#region Constructor and Destructor

		public ThumbwheelControl()
		{
			InitializeComponent();

			m_Orientation = EnumOrientation.Horizontal;

			m_initialMouseDown = new Point(0, 0);
			m_Value = 0;
			m_NotchSpacing = 10;

			m_WheelColor = SystemColors.ControlDark;
			m_HighlightColor = SystemColors.ControlLight;

			m_ShowProgress = true;
			m_ProgressColor = SystemColors.Highlight;
			m_ProgressColor2 = SystemColors.Highlight;
			// Sets the bounds before CurrentValue, which the following lines put at 50.
			SetRange(0, 100);

			m_CurrentValue = 50;

			m_Sensitivity = 1;

			m_WheelRect = new Rectangle();
			m_ProgressRect = new Rectangle();

			// Only the press is handled through a Control event; movement and release during a
			// drag come through ProcessWindowsMessages.
			this.MouseDown += new MouseEventHandler(ThumbwheelControl_MouseDown);

			m_ToolTip = new ToolTip();
			m_ToolTip.InitialDelay = 300;
			m_ToolTip.ReshowDelay = 0;
			// Registered with an empty text and kept inactive until ShowToolTip is set to true.
			m_ToolTip.SetToolTip(this, String.Format(""));
			m_ToolTip.Active = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ThumbwheelControl
			// 
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		#region Processing of Windows Messages
		/// <summary>
		/// Process Windows Messages
		/// </summary>
		/// <param name="msg">Windows Message</param>
		/// <param name="lParam">lParam</param>
		/// <param name="wParam">wParam</param>
		/// <remarks>
		///  Only Windows Messages when tracking are processed
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ProcessWindowsMessages(int msg, int lParam, int wParam)
		{
			// Outside a drag every message is ignored; m_isTracking is set only by a left-button
			// press on the control.
			if (!m_isTracking)
			{
				return false;
			}

			if (msg == (int)Msg.WM_MOUSEMOVE
				|| msg == (int)Msg.WM_LBUTTONUP)
			{

				// Control.MousePosition is in screen coordinates, so the client-space start point
				// is converted with PointToScreen before subtracting; the offset therefore keeps
				// changing when the pointer leaves the control.
				Point curMousePos = Control.MousePosition;
				Point initMousePosOnScreen = new Point(0, 0);

				initMousePosOnScreen = PointToScreen(m_initialMouseDown);

				int diff = 0;

				// Horizontal: moving right increases the value. Vertical: the difference is
				// reversed so that moving up increases it, since screen Y grows downward.
				if (m_Orientation == EnumOrientation.Horizontal)
				{
					diff = curMousePos.X - initMousePosOnScreen.X;
				}
				else
				{
					diff = initMousePosOnScreen.Y - curMousePos.Y;
				}

				// Example with range 0 to 100, start value 50 and Sensitivity 1: a 30 pixel drag
				// gives 80, and a 70 pixel drag gives 120, which the checks below clamp to 100.
				m_CurrentValue = (double)(m_TrackStartValue + (diff * Sensitivity));

				if (CurrentValue < MinValue)
				{
					m_CurrentValue = MinValue;
				}

				if (CurrentValue > MaxValue)
				{
					m_CurrentValue = MaxValue;
				}

				// Passes the raw pixel offset. It is raised for every handled message, including
				// the release, whether or not the value changed.
				OnValueChanged(diff);

				PaintEventArgs e = null;
				// Paints at once through a Graphics from CreateGraphics instead of waiting for an
				// Invalidate, so the wheel and bar follow the pointer during the drag; the
				// Graphics is disposed in the finally block.
				try
				{
					e = new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle);
					OnPaint(e);
				}
				finally
				{
					e.Graphics.Dispose();
				}

				// On release the drag ends after the final value has been applied and painted; the
				// start value and m_Value are zeroed, and m_isTracking is cleared so later
				// messages are ignored.
				if (msg == (int)Msg.WM_LBUTTONUP)
				{
					OnTrackingStopped();

					m_Value = 0;
					this.m_TrackStartValue = 0;
					this.m_isTracking = false;
				}
			}

			// Returns false on every path.
			return false;
		}
		#endregion

		#region tweaked events

		protected void OnValueChanged(int val)
		{
			if (ValueChanged != null)
			{
				ValueChanged(val);
			}
		}

		protected void OnTrackingStarted()
		{
			if (TrackingStarted != null)
			{
				TrackingStarted(this, new EventArgs());
			}
		}

		protected void OnTrackingStopped()
		{
			if (TrackingStopped != null)
			{
				TrackingStopped(this, new EventArgs());
			}
		}

		/// <summary>
		/// Stores both bounds and repaints; CurrentValue is left as it is.
		/// </summary>
		public void SetRange(double min, double max)
		{
			m_MinValue = min;
			m_MaxValue = max;
			Invalidate();
		}

		#endregion

		#region overrides

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// The disabled look uses blended colors stored in the cached wheel bitmap, so the
			// cache has to be rebuilt.
			m_Background = null;
		}

		protected override void OnResize(EventArgs e)
		{
			m_Background = null;
			m_Buffer = null;
			// When the width or height is 1 or less, the rectangles keep their previous values;
			// OnPaint returns early for such sizes.
			if (ClientRectangle.Width > 1)
			{
				if (ClientRectangle.Height > 1)
				{
					if (m_ShowProgress)
					{
						if (Orientation == EnumOrientation.Horizontal)
						{
							if (!ShowTopOrLeft)
							{
								// Wheel and bar each take half: with a height of 41, Height/2 is
								// 20, so the wheel gets rows 0 to 19 and the bar rows 20 to 39,
								// and the last row belongs to neither.
								m_WheelRect = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height / 2);
								m_ProgressRect = new Rectangle(0, ClientRectangle.Height / 2, ClientRectangle.Width, ClientRectangle.Height / 2);
							}
							else
							{
								m_ProgressRect = new Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height / 2);
								m_WheelRect = new Rectangle(0, ClientRectangle.Height / 2, ClientRectangle.Width, ClientRectangle.Height / 2);
							}
						}
						else
						{
							if (!ShowTopOrLeft)
							{
								m_WheelRect = new Rectangle(0, 0, ClientRectangle.Width / 2, ClientRectangle.Height);
								m_ProgressRect = new Rectangle(ClientRectangle.Width / 2, 0, ClientRectangle.Width / 2, ClientRectangle.Height);
							}
							else
							{
								m_ProgressRect = new Rectangle(0, 0, ClientRectangle.Width / 2, ClientRectangle.Height);
								m_WheelRect = new Rectangle(ClientRectangle.Width / 2, 0, ClientRectangle.Width / 2, ClientRectangle.Height);
							}
						}
					}
					else
					{
						// Without progress the wheel fills the whole client area; m_ProgressRect
						// keeps its old value but is not drawn because DrawProgress returns early.
						m_WheelRect = ClientRectangle;
					}
				}
			}
			this.Invalidate();
			base.OnResize(e);
		}

		protected void ThumbwheelControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Only the left button starts a drag; the press point is kept in client
				// coordinates and converted to screen space where it is used.
				m_isTracking = true;

				OnTrackingStarted();

				this.m_initialMouseDown.X = e.X;
				this.m_initialMouseDown.Y = e.Y;

				m_TrackStartValue = m_CurrentValue;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if ((this.Width < 2) || (this.Height<2))
			{
				return;
			}

			// Paint handlers run through base.OnPaint on the off-screen Graphics first, so the
			// progress bar and wheel are drawn over whatever they draw. The finished bitmap is
			// then copied to the screen in one step.
			if (m_Buffer == null) m_Buffer = new Bitmap(Width, Height);
			Graphics graphics = Graphics.FromImage(m_Buffer);
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			base.OnPaint((new PaintEventArgs(graphics, e.ClipRectangle)));
			DrawProgress(graphics);
			DrawControl(graphics);
			e.Graphics.DrawImageUnscaled(m_Buffer, 0, 0);
			graphics.Dispose();
		}
		#endregion

		#region Methods

		private Rectangle GetProgressRect()
		{
			// Shrinks the bar to sit inside its 3D border: thin styles inset by 1 and double
			// styles by 2. Example: a 200 by 20 area with Sunken gives a 195 by 15 rectangle at
			// offset 2,2. Any other style uses the whole area.
			switch (ProgressBorderStyle)
			{
				case Border3DStyle.RaisedOuter:
				case Border3DStyle.SunkenOuter:
				case Border3DStyle.RaisedInner:
				case Border3DStyle.SunkenInner:
				case Border3DStyle.Adjust:
				case Border3DStyle.Flat:
					return new Rectangle(m_ProgressRect.Left + 1, m_ProgressRect.Top + 1, m_ProgressRect.Width - 3, m_ProgressRect.Height - 3);
				case Border3DStyle.Bump:
				case Border3DStyle.Sunken:
					return new Rectangle(m_ProgressRect.Left + 2, m_ProgressRect.Top + 2, m_ProgressRect.Width - 5, m_ProgressRect.Height - 5);
				case Border3DStyle.Raised:
				case Border3DStyle.Etched:
					return new Rectangle(m_ProgressRect.Left + 2, m_ProgressRect.Top + 2, m_ProgressRect.Width - 4, m_ProgressRect.Height - 4);
			}
			return m_ProgressRect;
		}

		private void DrawProgress(Graphics g)
		{
			if (!ShowProgress)
			{
				return;
			}

			// The whole area is cleared to BackColor and framed before the fill, so a smaller
			// value leaves no trace of an earlier, longer bar; when disabled, only the empty frame
			// is shown.
			Brush b = new SolidBrush(this.BackColor);
			g.FillRectangle(b, m_ProgressRect);

			ControlPaint.DrawBorder3D(g, m_ProgressRect, ProgressBorderStyle);

			if (!Enabled)
			{
				return;
			}

			Rectangle rc = GetProgressRect();
			if ((rc.Width < 2) || (rc.Height < 2))
			{
				return;
			}

			if (Orientation == EnumOrientation.Horizontal)
			{
				double left = (double)rc.Left;
				double right = (double)rc.Right;
				// Example: value 50 in the range 0 to 100 on an inner rectangle 197 pixels wide
				// gives a fraction of 0.5 and p = 98, which is the filled width from the left
				// edge.
				double fraction = (CurrentValue - MinValue) / (MaxValue - MinValue);

				int p = (int)(fraction * (right - left));

				// Equal colors use a solid brush. Otherwise the gradient spans the full inner
				// rectangle, so the color at the end of the bar depends on the value.
				if (m_ProgressColor2 == m_ProgressColor)
				{
					b = new SolidBrush(ProgressColor);
				}
				else
				{
					b = new LinearGradientBrush(rc, m_ProgressColor, m_ProgressColor2, LinearGradientMode.Horizontal);
				}
				g.FillRectangle(b, rc.Left, rc.Top, p, rc.Height);
			}
			else
			{
				double top = (double)rc.Top;
				double bottom = (double)rc.Bottom;
				double fraction = (CurrentValue - MinValue) / (MaxValue - MinValue);

				int p = (int)(fraction * (bottom - top));

				if (m_ProgressColor2 == m_ProgressColor)
				{
					b = new SolidBrush(ProgressColor);
				}
				else
				{
					// Angle 270 gives a vertical gradient for the bar, which grows upward from the
					// bottom edge by p pixels.
					b = new LinearGradientBrush(rc, m_ProgressColor, m_ProgressColor2, 270);
				}

				g.FillRectangle(b, rc.Left, rc.Bottom - p, rc.Width, p);
			}
		}

		private void DrawControl(Graphics graphics)
		{
			if ((m_WheelRect.Width < 2) || (m_WheelRect.Height<2))
			{
				return;
			}

			Graphics g = null;
			// The gradient and border are drawn only when the cache is empty; otherwise the stored
			// bitmap is reused, so only the notches are redrawn on each paint.
			if (this.m_Background == null)
			{
				m_Background = new Bitmap(this.m_WheelRect.Width, this.m_WheelRect.Height);
				g = Graphics.FromImage(m_Background);
				try
				{
					try
					{
						Color low = this.m_HighlightColor;
						Color high = this.m_WheelColor;
						// Disabled colors are pulled toward the wheel color by integer averages
						// per channel: with a highlight R of 227 and a wheel R of 160, low is (454
						// + 160) / 3 = 204 and high is (227 + 480) / 4 = 176.
						if (!Enabled)
						{

							low = Color.FromArgb((2 * this.m_HighlightColor.R + this.m_WheelColor.R) / 3,
												 (2 * this.m_HighlightColor.G + this.m_WheelColor.G) / 3,
												 (2 * this.m_HighlightColor.B + this.m_WheelColor.B) / 3);
							high = Color.FromArgb((this.m_HighlightColor.R + 3 * this.m_WheelColor.R) / 4,
												 (this.m_HighlightColor.G + 3 * this.m_WheelColor.G) / 4,
												 (this.m_HighlightColor.B + 3 * this.m_WheelColor.B) / 4);
						}

						if (m_Orientation == EnumOrientation.Horizontal)
						{
							LinearGradientBrush br = new LinearGradientBrush(
																new Point(0, 0),
																new Point(m_Background.Width, 0),
																low,
																high);
							// The bell curve puts the full wheel color at 20 percent of the length
							// and blends back toward the highlight color on both sides, which
							// gives the cylinder shading.
							br.SetSigmaBellShape(0.2F, 1.0F);

							g.FillRectangle(br, 0, 0, m_Background.Width, m_Background.Height);
						}
						else
						{
							LinearGradientBrush br = new LinearGradientBrush(
																new Point(0, 0),
																new Point(0, m_Background.Height),
																low,
																high);
							br.SetSigmaBellShape(0.2F, 1.0F);

							g.FillRectangle(br, 0, 0, m_Background.Width, m_Background.Height);
						}

						// A Flat style leaves the wheel with no border at all.
						if (m_BorderStyle != Border3DStyle.Flat)
						{
							ControlPaint.DrawBorder3D(g, 0, 0, m_Background.Width, m_Background.Height, m_BorderStyle);
						}
					}
					catch (Exception)
					{
					}
				}
				finally
				{
					g.Dispose();
				}
			}

			g = graphics;
			try
			{
				try
				{
					// Exceptions thrown while drawing the cached image or the notches are caught
					// and discarded, so painting carries on without them.
					g.DrawImage(m_Background, m_WheelRect.Left, m_WheelRect.Top, m_Background.Width, m_Background.Height);

					if (Enabled)
					{
						DrawNotches(g);
					}
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				// Runs a full garbage collection after each wheel draw, whether or not the drawing
				// threw.
				System.GC.Collect();
			}
		}

		private void DrawNotches(Graphics g)
		{
			if (Orientation == EnumOrientation.Horizontal)
			{
				DrawNotchesForHorizontalLayout(g);
			}
			else
			{
				DrawNotchesForVerticalLayout(g);
			}
		}

		private void DrawNotchesForHorizontalLayout(Graphics g)
		{
			// The notch phase comes from the pointer's current horizontal offset from the last
			// press point. It is read on every paint, tracking or not, so the notches move with a
			// drag.
			Point curMousePos = Control.MousePosition;
			Point initMousePosOnScreen = new Point(0, 0);

			initMousePosOnScreen = PointToScreen(m_initialMouseDown);

			int diff = (int)curMousePos.X - initMousePosOnScreen.X;

			Pen pen_light = new Pen(new SolidBrush(System.Drawing.SystemColors.ControlLightLight));
			Pen pen_dark = new Pen(new SolidBrush(System.Drawing.SystemColors.ControlDarkDark));

			// z wraps every NotchSpacing pixels, so dragging one full spacing brings the pattern
			// back to its start. With the C# remainder, a leftward drag gives a negative z and
			// shifts the phase the other way.
			int z = (m_Value + diff) % m_NotchSpacing;
			double rad_factor = (z * Math.PI) / (m_Background.Width);
			int midX = (int)(m_Background.Width / 2);

			int px;
			// Notches sit at equal angle steps over half a turn and are projected onto the width,
			// so they crowd together near the edges. Example: width 200 and spacing 10 give steps
			// of pi/20, about 20 notches; at angle 0 px is 0, and at pi/2 it is 100.
			double delta = (Math.Abs(m_NotchSpacing) * Math.PI) / m_Background.Width;
			for (double rad = 0; rad < Math.PI; rad += delta)
			{
				px = midX - (int)(midX * Math.Cos(rad + rad_factor));
				// Opacity follows the sine of the angle, so notches fade out toward the edges and
				// are fully opaque in the middle.
				int a = Math.Abs((int)(255 * Math.Sin(rad + rad_factor)));
				pen_light.Color = Color.FromArgb(a, (int)pen_light.Color.R, (int)pen_light.Color.G, (int)pen_light.Color.B);
				pen_dark.Color = Color.FromArgb(a, (int)pen_dark.Color.R, (int)pen_dark.Color.G, (int)pen_dark.Color.B);
				// Each groove is a light line with a dark line one pixel to its left, inset from
				// the top and bottom of the wheel.
				g.DrawLine(pen_light, px, m_WheelRect.Top + 2, px, m_WheelRect.Bottom - 3);
				g.DrawLine(pen_dark, px - 1, m_WheelRect.Top + 2, px - 1, m_WheelRect.Bottom - 3);
			}
		}

		private void DrawNotchesForVerticalLayout(Graphics g)
		{
			Point curMousePos = Control.MousePosition;
			Point initMousePosOnScreen = new Point(0,0);

			initMousePosOnScreen = PointToScreen(m_initialMouseDown);

			// Reversed as in the tracking code, so the notches move along when the pointer goes
			// up.
			int diff = (int)initMousePosOnScreen.Y - curMousePos.Y;

			Pen pen_light = new Pen(new SolidBrush(System.Drawing.SystemColors.ControlLightLight));
			Pen pen_dark = new Pen(new SolidBrush(System.Drawing.SystemColors.ControlDarkDark));

			int z = (m_Value + diff) % m_NotchSpacing;
			double rad_factor = (z * Math.PI) / (m_Background.Height);
			int midY = (int)(m_Background.Height / 2);

			int py;
			double delta = (Math.Abs(m_NotchSpacing) * Math.PI) / m_Background.Height;
			for (double rad = 0; rad < Math.PI; rad += delta)
			{
				// Projected from the bottom of the wheel area: angle 0 puts the notch at
				// m_WheelRect.Bottom, and angle pi puts it 2 * midY above that.
				py = m_WheelRect.Bottom - midY + (int)(midY * Math.Cos(rad + rad_factor));
				int a = Math.Abs((int)(255 * Math.Sin(rad + rad_factor)));
				pen_light.Color = Color.FromArgb(a, (int)pen_light.Color.R, (int)pen_light.Color.G, (int)pen_light.Color.B);
				pen_dark.Color = Color.FromArgb(a, (int)pen_dark.Color.R, (int)pen_dark.Color.G, (int)pen_dark.Color.B);
				// The dark line is drawn one pixel above the light line to form the groove.
				g.DrawLine(pen_dark, m_WheelRect.Left + 2, py - 1, m_WheelRect.Right - 3, py - 1);
				g.DrawLine(pen_light, m_WheelRect.Left + 2, py, m_WheelRect.Right - 3, py);
			}
		}

		#endregion
	}
}
