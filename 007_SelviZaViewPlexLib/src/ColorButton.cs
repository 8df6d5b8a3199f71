/*
 * Paints a button as a color swatch over a black and white checkerboard, with a small drop-down
 * arrow and an etched separator at the right edge. Mouse enter, leave and up all invalidate the
 * control so the Paint handler redraws it. Setting CenterColor stores the color, repaints and
 * rewrites the tooltip from its channels. While AllowTransparency is off, every stored color is
 * forced to alpha 255, so the swatch is drawn solid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace SelviZa.ViewPlexLib
{
	public class ColorButton : System.Windows.Forms.Button
	{
		/// <summary>
		/// Swatch color; whenever AllowTransparency is false its alpha is 255, because both setters
		/// force it.
		/// </summary>
		private Color centerColor;
		private bool  bAllowTransparency        = false;
		private int   checkerBoardSize          = 6;
		private ToolTip               toolTip = new ToolTip();

		public ColorButton()
		{
			this.MouseEnter += new EventHandler(OnMouseEnter);
			this.MouseLeave += new EventHandler(OnMouseLeave);
			this.MouseUp    += new MouseEventHandler(OnMouseUp);
			this.Paint      += new PaintEventHandler(ButtonPaint);
		}


		/// <summary>
		/// Gets or sets whether or not transparency should be used.
		/// </summary>
		public bool AllowTransparency
		{
			get {return bAllowTransparency;}
			set 
			{
				bAllowTransparency = value;
				if (! bAllowTransparency)
				{
					// set the alpha channel 255 when we don't want transparency
					centerColor = Color.FromArgb(255, centerColor);
				}
				Invalidate();
			}
		}


		/// <summary>
		/// Gets or Sets the size of the transparency checkerboard marker.
		/// </summary>
		public int TransparencyCheckerBoardSize
		{
			get {return checkerBoardSize;}
			set 
			{
				// Clamped to 1..16 pixels per square, so 20 becomes 16 and 0 or a negative value
				// becomes 1.
				checkerBoardSize = Math.Max (1, Math.Min (16, value));
				Invalidate ();
			}
		}


		/// <summary>
		/// Gets or sets the center color
		/// </summary>
		public System.Drawing.Color CenterColor
		{
			get {return centerColor;}
			set 
			{
				if (! AllowTransparency)
				{
					centerColor = Color.FromArgb(255, value);
				}
				else
				{
					centerColor = value;
				}
				Invalidate();
				// The tooltip has three forms: alpha 255 shows only RGB, alpha 0 shows the
				// no-color text, and any other alpha adds it as a percentage.
				if (centerColor.A == 255)
				{
					toolTip.SetToolTip(this, 
						string.Format (ViewPlexResources.ColorButton_ToolTip, 
						centerColor.R, centerColor.G, centerColor.B));
				}
				else if (centerColor.A == 0)
				{
					toolTip.SetToolTip(this, 
						ViewPlexResources.ColorButton_ToolTip_NoColor);
				}
				else
				{
					// Alpha 0..255 is turned into a rounded percent, for example 128 / 2.55 =
					// 50.2, plus 0.5 gives 50.7, truncated to 50.
					toolTip.SetToolTip(this, 
						string.Format (ViewPlexResources.ColorButton_ToolTip_WithAlpha, 
						centerColor.R, centerColor.G, centerColor.B,
						(int) (Convert.ToDouble (centerColor.A)/2.55 + 0.5)));
				}
			}
		}

		private void OnMouseEnter (object sender, EventArgs e)
		{
			Invalidate ();
		}

		private void OnMouseLeave (object sender, EventArgs e)
		{
			Invalidate ();
		}

		private void OnMouseUp (object sender, MouseEventArgs e)
		{
			Invalidate ();
		}

		private void ButtonPaint (object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rc = this.ClientRectangle;

			// Swatch inset 4 px from the top and left, leaving about 15 px at the right for the
			// arrow; a 75x23 client gives a rectangle at (4,4) of 55x14.
			Rectangle rcButton = new Rectangle 
				(rc.Left + 4, rc.Top + 4, rc.Width - 4 - 15 - 1, rc.Height - 8 - 1);

			Pen pn = null;

			if (Enabled)
			{
				pn = new Pen (Color.Black);
				// The checkerboard goes down first so a translucent fill lets it show through.
				DrawCheckerboard (g, rcButton, checkerBoardSize);
				if (centerColor.A == 255 || ! AllowTransparency)
				{
					SolidBrush sb = new SolidBrush (Color.FromArgb (255, centerColor));
					g.FillRectangle (sb, rcButton);				
				}
				else
				{
					// Translucent case: the left third shows the real color, and the rest blends
					// to opaque; for a swatch 55 wide the split is at 18.
					int width = (int) ((double) rcButton.Width/3);
					SolidBrush sb = new SolidBrush (centerColor);
					g.FillRectangle (sb, rcButton.Left, rcButton.Top, width, rcButton.Height);				
					LinearGradientBrush lgb = new LinearGradientBrush
						(new Point (rcButton.Left + width - 1, rcButton.Top),
						new Point (rcButton.Right, rcButton.Top), centerColor, 
						Color.FromArgb (255, centerColor));
					g.FillRectangle (lgb, rcButton.Left + width, rcButton.Top, 
						rcButton.Width - width, rcButton.Height);				
				}
			}
			else
			{
				// When disabled, no checkerboard or fill is drawn; only the gray outline and arrow
				// appear.
				pn = new Pen (Color.Gray);
			}

			g.DrawRectangle (pn, rcButton);

			Point pt1 = new Point (rc.Width - 9, rc.Height/2 -1);
			Point pt2 = new Point (rc.Width - 5, rc.Height/2 -1);
			g.DrawLine (pn, pt1, pt2);
			pt1 = new Point (rc.Width - 8, rc.Height/2);
			pt2 = new Point (rc.Width - 6, rc.Height/2);
			g.DrawLine (pn, pt1, pt2);
			pt1 = new Point (rc.Width - 7, rc.Height/2);
			pt2 = new Point (rc.Width - 7, rc.Height/2 + 1);
			g.DrawLine (pn, pt1, pt2);

			// A dark line beside a light line one pixel to the right gives the etched separator
			// between swatch and arrow.
			pn = new Pen (SystemColors.ControlDark); 
			pt1 = new Point (rc.Width - 12, 4);
			pt2 = new Point (rc.Width - 12, rc.Height - 5);
			g.DrawLine (pn, pt1, pt2);
			pn = new Pen (SystemColors.ControlLightLight); 
			pt1 = new Point (rc.Width - 11, 4);
			pt2 = new Point (rc.Width - 11, rc.Height - 5);
			g.DrawLine (pn, pt1, pt2);
		}
		
		/// <summary>
		/// Starts one pixel inside the rectangle so the outline stays visible; the color flips per
		/// cell down a column and the starting color flips per column, and Math.Min trims the last
		/// row and column to fit.
		/// </summary>
		private void DrawCheckerboard (Graphics g, Rectangle rc, int size)
		{
			Color c1 = Color.White;
			SolidBrush sb = new SolidBrush (c1);
			for (int x=rc.Left + 1; x < rc.Right; x += size)
			{
				sb.Color = c1;
				for (int y=rc.Top+1; y < rc.Bottom; y += size)
				{
					g.FillRectangle 
						(sb, x, y, Math.Min (rc.Right-x, size), 
						Math.Min (rc.Bottom-y, size));
					if (sb.Color == Color.White)
						sb.Color = Color.Black;
					else
						sb.Color = Color.White;
				}
				if (c1 == Color.White)
					c1 = Color.Black;
				else
					c1 = Color.White;
			}
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);

		}
	}
}
