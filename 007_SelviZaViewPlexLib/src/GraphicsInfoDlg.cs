using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Shows the active viewport's graphics card report (Help > Graphics Card) as read-only text
	/// that can be selected and copied.
	/// </summary>
	public class GraphicsInfoDlg : Form
	{
		private TextBox m_InfoText;
		private Button m_OKButton;

		public GraphicsInfoDlg()
		{
			Text = ViewPlexResources.MenuHelp_GraphicsCard.Replace("&", "").TrimEnd('.');
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 300);
			MinimumSize = new Size(240, 160);

			m_OKButton = new Button();
			m_OKButton.Text = "OK";
			m_OKButton.DialogResult = DialogResult.OK;
			m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_OKButton.Bounds = new Rectangle(ClientSize.Width - 88, ClientSize.Height - 32, 80, 24);

			m_InfoText = new TextBox();
			m_InfoText.Multiline = true;
			m_InfoText.ReadOnly = true;
			m_InfoText.ScrollBars = ScrollBars.Both;
			m_InfoText.WordWrap = false;
			m_InfoText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_InfoText.Bounds = new Rectangle(8, 8, ClientSize.Width - 16, ClientSize.Height - 48);

			Controls.Add(m_InfoText);
			Controls.Add(m_OKButton);
			AcceptButton = m_OKButton;
			CancelButton = m_OKButton;
		}

		/// <summary>
		/// The report's lines may end in "\n" alone; they are shown as separate lines.
		/// </summary>
		public void SetGraphicsText(string text)
		{
			if (text == null)
			{
				text = String.Empty;
			}
			m_InfoText.Text = text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
			m_InfoText.Select(0, 0);
		}
	}
}
