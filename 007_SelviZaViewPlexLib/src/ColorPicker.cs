using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// A control that edits color.
	/// </summary>
	[ToolboxItem(true)]
	public class ColorPicker : UserControl 
	{
		private ColorButton m_ColorButton;
		private ColorPanel m_ColorPanel;

		/// <summary>
		/// Gets or sets if the picker is extended to show a transparency slider control.
		/// </summary>
		[
		DefaultValue(false),
		Description("Gets or sets if the picker is extended to show a transparency slider control."),
		Browsable(true),
		Category("Appearance")
		]
		public bool AllowTransparency
		{
			get
			{
				return m_ColorButton.AllowTransparency;
			}
			set
			{
				m_ColorButton.AllowTransparency = value;
				// Clearing the panel makes the next click rebuild it, so the new panel picks up
				// the changed transparency setting from the button.
				m_ColorPanel = null;
			}
		}

		/// <summary>
		/// Get or sets the size of the rectangles in the checkerboard pattern, used to visualize transparency.
		/// </summary>
		[ 
		DefaultValue(6),
		Description("Get or sets the size of the rectangles in the checkerboard pattern, used to visualize transparency."),
		Browsable(true),
		Category("Appearance")
		]
		public int OpacityCheckerBoardSize
		{
			get 
			{
				return m_ColorButton.TransparencyCheckerBoardSize;
			}
			set 
			{
				m_ColorButton.TransparencyCheckerBoardSize = value;
			}
		}

		/// <summary>
		/// Gets or sets the control's color
		/// </summary>
		public Color SelectedColor
		{
			get
			{
				return m_ColorButton.CenterColor;
			}
			set
			{
				m_ColorButton.CenterColor = value;
			}
		}

		public event ColorChangedEventHandler ColorChanged;

		private void FireColorChangedEvent()
		{
			// With no subscribers, nothing is raised.
			if (ColorChanged != null)
				ColorChanged(this, new ColorChangedEventArgs(m_ColorButton.CenterColor));
		}


		public ColorPicker()
		{
			//
			// For the Windows Forms Designer
			//
			InitializeComponent();

			// CreateButton
			m_ColorButton = new ColorButton();
			m_ColorButton.Size = new Size(75, 23);
			m_ColorButton.BackColor = SystemColors.Control;
			m_ColorButton.Click+= new EventHandler(ColorButton_Click);
			Controls.Add(m_ColorButton);
			m_ColorButton.Dock=DockStyle.Fill;

			// CreatePanel
			CreateColorPanel();
		}


		public void CreateColorPanel()
		{
			// Create a new color panel 
			m_ColorPanel = new ColorPanel(m_ColorButton);
			
			// Hook up event handlers 
			m_ColorPanel.Deactivate += new EventHandler(ColorPanel_Deactivate);
			m_ColorPanel.Closing += new System.ComponentModel.CancelEventHandler(ColorPanel_Closing);
		}

		public void ColorButton_Click(object sender, EventArgs args)
		{
			ColorButton btn = (ColorButton)sender;
			// The panel is null after a close, because Closing disposes it, or after
			// AllowTransparency changes; it is rebuilt here on demand.
			if (m_ColorPanel == null) CreateColorPanel();

			if (!m_ColorPanel.Visible)
			{
				// The panel opens under the button's lower-left corner, converted to screen
				// coordinates because its Location is set in screen space.
				Point pt = new Point(btn.Left, btn.Bottom);
				pt = this.PointToScreen(pt);
				
				m_ColorPanel.Location = new Point(pt.X, pt.Y);
				// The panel starts with the current color, so closing it without edits reports no
				// change.
				m_ColorPanel.Color = this.SelectedColor;
				m_ColorPanel.Show();
			}
			else
			{
				m_ColorPanel.Hide();
			}
		}


		public void ColorPanel_Deactivate(object sender, EventArgs args)
		{
			// When the popup loses focus, i.e. the user clicks or tabs away from it, it is hidden.
			m_ColorPanel.Hide();
		}


		public void ColorPanel_Closing(object sender, CancelEventArgs args)
		{
			if (m_ColorButton != null && m_ColorPanel != null)
			{
				// A different color, or an OK result even with the same color, updates the button
				// and raises ColorChanged.
				if (m_ColorButton.CenterColor != m_ColorPanel.Color || m_ColorPanel.DialogResult == DialogResult.OK )
				{
					m_ColorButton.CenterColor = m_ColorPanel.Color;
					m_ColorButton.Refresh();
					FireColorChangedEvent();
				}

				// The panel is disposed on every close, so each opening uses a fresh instance.
				m_ColorPanel.Dispose();
				m_ColorPanel = null;
			}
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
			// ColorPicker
			// 
			this.Name = "ColorPicker";
			this.Size = new System.Drawing.Size(216, 48);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
