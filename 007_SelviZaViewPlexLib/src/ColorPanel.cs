/*
 * Builds a popup colour chooser out of a grid of swatches laid out from a static table, an
 * optional opacity slider and a button that opens the system colour dialog. A swatch click and an
 * accepted dialog both end in Pick, which joins the chosen red, green and blue with the slider's
 * alpha, sets DialogResult OK and closes the form. The slider and m_Color share state: moving the
 * slider rewrites m_Color's alpha, and setting Color moves the slider. While the colour dialog is
 * open, deactivation is not passed on, and Escape hides the form without setting a result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// The colour popup that a ColorPicker opens under its button: forty named colours, "More
	/// Colors..." for the colour dialog and, when the button allows transparency, an opacity
	/// slider. Picking a colour sets Color and closes the popup with DialogResult OK; the picker
	/// takes the colour on Closing and hides the popup when it loses the focus.
	/// </summary>
	public class ColorPanel : Form
	{
		private const int SwatchSize = 18;
		private const int SwatchSpacing = 4;
		private const int Columns = 8;

		private ColorButton m_ColorButton;
		private Color m_Color = Color.Black;
		private Button m_MoreColorsButton;
		private TrackBar m_OpacityTrackBar;
		private Label m_OpacityLabel;
		private ToolTip m_ToolTip = new ToolTip();
		private bool m_InColorDialog = false;

		/// <summary>
		/// The named colours in five rows of eight, darkest first.
		/// </summary>
		private static readonly object[,] s_Colors = new object[,]
		{
			{ "Black", 0x000000 }, { "Brown", 0x993300 }, { "OliveGreen", 0x333300 }, { "DarkGreen", 0x003300 },
			{ "DarkTeal", 0x003366 }, { "DarkBlue", 0x000080 }, { "Indigo", 0x333399 }, { "Gray80", 0x333333 },
			{ "DarkRed", 0x800000 }, { "Orange", 0xFF6600 }, { "DarkYellow", 0x808000 }, { "Green", 0x008000 },
			{ "Teal", 0x008080 }, { "Blue", 0x0000FF }, { "BlueGray", 0x666699 }, { "Gray50", 0x808080 },
			{ "Red", 0xFF0000 }, { "LightOrange", 0xFF9900 }, { "Lime", 0x99CC00 }, { "SeaGreen", 0x339966 },
			{ "Aqua", 0x33CCCC }, { "LightBlue", 0x3366FF }, { "Violet", 0x800080 }, { "Gray40", 0x969696 },
			{ "Pink", 0xFF00FF }, { "Gold", 0xFFCC00 }, { "Yellow", 0xFFFF00 }, { "BrightGreen", 0x00FF00 },
			{ "Turquoise", 0x00FFFF }, { "SkyBlue", 0x00CCFF }, { "Plum", 0x993366 }, { "Gray25", 0xC0C0C0 },
			{ "Rose", 0xFF99CC }, { "Tan", 0xFFCC99 }, { "LightYellow", 0xFFFF99 }, { "LightGreen", 0xCCFFCC },
			{ "LightTurquoise", 0xCCFFFF }, { "PaleBlue", 0x99CCFF }, { "Lavender", 0xCC99FF }, { "White", 0xFFFFFF },
		};

		public ColorPanel(ColorButton button)
		{
			m_ColorButton = button;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			Text = String.Empty;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			KeyPreview = true;

			// Each cell is 22 pixels, and swatch i sits in column i % 8 and row i / 8; for
			// example, i = 11 gives column 3 and row 1, so its left edge is 4 + 66 = 70 and its
			// top is 4 + 22 = 26.
			int step = SwatchSize + SwatchSpacing;
			for (int i = 0; i < s_Colors.GetLength(0); i++)
			{
				Panel swatch = new Panel();
				swatch.BorderStyle = BorderStyle.FixedSingle;
				// The table values carry no alpha byte, so FromArgb(int) alone would give alpha 0.
				// Forcing 255 makes the swatch paint opaque, and Pick then applies the slider's
				// alpha itself.
				swatch.BackColor = Color.FromArgb(255, Color.FromArgb((int)s_Colors[i, 1]));
				swatch.Bounds = new Rectangle(SwatchSpacing + (i % Columns) * step, SwatchSpacing + (i / Columns) * step, SwatchSize, SwatchSize);
				swatch.Click += new EventHandler(Swatch_Click);
				m_ToolTip.SetToolTip(swatch, ViewPlexResources.ResourceManager.GetString("ColorButton_" + (string)s_Colors[i, 0]));
				Controls.Add(swatch);
			}
			// The controls below start under the last row. With 40 colours that is 5 rows, so y is
			// 4 + 5 * 22 = 114, and the width is 8 * 22 + 4 = 180.
			int y = SwatchSpacing + (s_Colors.GetLength(0) / Columns) * step;
			int width = Columns * step + SwatchSpacing;

			// Without a button, or when the button disallows transparency, no slider exists and
			// Alpha stays 255.
			if (m_ColorButton != null && m_ColorButton.AllowTransparency)
			{
				m_OpacityLabel = new Label();
				m_OpacityLabel.Text = ViewPlexResources.ColorPanel_Opacity;
				m_OpacityLabel.AutoSize = true;
				m_OpacityLabel.Location = new Point(SwatchSpacing, y + 4);
				Controls.Add(m_OpacityLabel);
				m_OpacityTrackBar = new TrackBar();
				m_OpacityTrackBar.Minimum = 0;
				m_OpacityTrackBar.Maximum = 255;
				m_OpacityTrackBar.TickFrequency = 32;
				m_OpacityTrackBar.Value = 255;
				// The slider starts 60 pixels in to leave room for the label, so with a width of
				// 180 it is 180 - 60 - 8 = 112 pixels wide.
				m_OpacityTrackBar.Bounds = new Rectangle(SwatchSpacing + 60, y, width - 60 - 2 * SwatchSpacing, 30);
				m_OpacityTrackBar.ValueChanged += new EventHandler(OpacityTrackBar_ValueChanged);
				Controls.Add(m_OpacityTrackBar);
				y += 34;
			}

			m_MoreColorsButton = new Button();
			m_MoreColorsButton.Text = ViewPlexResources.ColorPanel_MoreColors;
			m_MoreColorsButton.Bounds = new Rectangle(SwatchSpacing, y, width - 2 * SwatchSpacing, 24);
			m_MoreColorsButton.Click += new EventHandler(MoreColorsButton_Click);
			Controls.Add(m_MoreColorsButton);

			ClientSize = new Size(width, y + 24 + SwatchSpacing);
		}

		/// <summary>
		/// The colour shown as current; its alpha is the opacity, fully opaque unless the button
		/// allows transparency.
		/// </summary>
		public Color Color
		{
			get
			{
				return m_Color;
			}
			set
			{
				m_Color = value;
				if (m_OpacityTrackBar != null)
				{
					// A is a byte, so it always lies within the slider's range of 0 to 255.
					m_OpacityTrackBar.Value = value.A;
				}
			}
		}

		private int Alpha
		{
			get
			{
				return m_OpacityTrackBar != null ? m_OpacityTrackBar.Value : 255;
			}
		}

		private void Pick(Color c)
		{
			m_Color = Color.FromArgb(Alpha, c);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void Swatch_Click(object sender, EventArgs e)
		{
			Pick(((Control)sender).BackColor);
		}

		private void OpacityTrackBar_ValueChanged(object sender, EventArgs e)
		{
			// Only the alpha of the current colour changes here; the popup stays open and
			// DialogResult is untouched.
			m_Color = Color.FromArgb(m_OpacityTrackBar.Value, m_Color);
		}

		private void MoreColorsButton_Click(object sender, EventArgs e)
		{
			using (ColorDialog dlg = new ColorDialog())
			{
				// The dialog has no alpha, so it gets an opaque colour, and Pick applies the
				// slider's alpha to the result again.
				dlg.Color = Color.FromArgb(255, m_Color);
				dlg.FullOpen = true;
				// The modal dialog takes the focus; the popup must not hide itself meanwhile.
				m_InColorDialog = true;
				DialogResult result;
				try
				{
					result = dlg.ShowDialog(this);
				}
				finally
				{
					// This reset runs even if ShowDialog throws, so later deactivations are not
					// suppressed for good.
					m_InColorDialog = false;
				}
				if (result == DialogResult.OK)
				{
					Pick(dlg.Color);
				}
			}
		}

		protected override void OnDeactivate(EventArgs e)
		{
			// Skipping the base call keeps the Deactivate event from reaching its handlers while
			// the modal dialog holds the focus.
			if (!m_InColorDialog)
			{
				base.OnDeactivate(e);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Escape)
			{
				// Hide rather than Close, so the form is not closed and DialogResult is not set to
				// OK.
				Hide();
			}
		}
	}
}
