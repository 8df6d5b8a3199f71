using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib.SettingsDlg
{
	/// <summary>
	/// The settings dialog: one tab for each IViewPlexSettingsTabPage added, with OK, Cancel,
	/// Apply and Help. It drives each page's lifecycle: OnLoad once added; Deselecting and
	/// Selecting (either may cancel the change of tab), then Deselected and Selected; Apply for the
	/// shown page; on OK, OK for every page that is dirty; on Cancel, Cancel for every page; and
	/// Closing for every page before the dialog closes, any of which may keep it open.
	/// </summary>
	public class SettingsContainerDlg : Form, ISettingsContainerDlg
	{
		public delegate void ApplyButtonClickedHandler(object sender, IViewPlexSettingsTabPage current);

		/// <summary>
		/// Raised after the shown page has applied its settings.
		/// </summary>
		public event ApplyButtonClickedHandler ApplyButtonClicked;

		private TabControl m_Tabs;
		private ImageList m_TabImages;
		private Button m_OKButton;
		private Button m_CancelButton;
		private Button m_ApplyButton;
		private Button m_HelpButton;
		private ArrayList m_Pages = new ArrayList();
		private IViewPlexSettingsTabPage m_Shown = null;

		public SettingsContainerDlg()
		{
			Text = ViewPlexResources.MenuEdit_Settings.Replace("&", "").TrimEnd('.');
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(520, 460);
			MinimumSize = new Size(400, 300);

			m_TabImages = new ImageList();
			m_TabImages.ColorDepth = ColorDepth.Depth32Bit;
			m_TabImages.ImageSize = new Size(16, 16);

			m_Tabs = new TabControl();
			m_Tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_Tabs.Bounds = new Rectangle(8, 8, ClientSize.Width - 16, ClientSize.Height - 52);
			m_Tabs.ImageList = m_TabImages;
			m_Tabs.Deselecting += new TabControlCancelEventHandler(Tabs_Deselecting);
			m_Tabs.Selecting += new TabControlCancelEventHandler(Tabs_Selecting);
			m_Tabs.SelectedIndexChanged += new EventHandler(Tabs_SelectedIndexChanged);
			Controls.Add(m_Tabs);

			m_HelpButton = AddButton("Help", 4, new EventHandler(HelpButton_Click));
			m_ApplyButton = AddButton("Apply", 3, new EventHandler(ApplyButton_Click));
			m_CancelButton = AddButton("Cancel", 2, new EventHandler(CancelButton_Click));
			m_OKButton = AddButton("OK", 1, new EventHandler(OKButton_Click));
			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			UpdateButtons();
		}

		/// <summary>
		/// The buttons stand in a row at the bottom right, the first counted from the left.
		/// </summary>
		private Button AddButton(string text, int fromLeft, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			b.Bounds = new Rectangle(ClientSize.Width - 8 - (5 - fromLeft) * 84, ClientSize.Height - 36, 80, 26);
			b.Click += click;
			Controls.Add(b);
			return b;
		}

		#region ISettingsContainerDlg

		public int AddTabPage(IViewPlexSettingsTabPage page)
		{
			return InsertTabPage(m_Pages.Count, page);
		}

		/// <summary>
		/// A position outside 0 to NumTabPages adds the page at the end. Returns the page's index.
		/// </summary>
		public int InsertTabPage(int pos, IViewPlexSettingsTabPage page)
		{
			if (pos < 0 || pos > m_Pages.Count)
			{
				pos = m_Pages.Count;
			}
			TabPage tab = new TabPage(page.Title);
			tab.Tag = page;
			Control c = page.Control;
			c.Dock = DockStyle.Fill;
			tab.Controls.Add(c);
			if (page.TabImage != null)
			{
				m_TabImages.Images.Add(page.TabImage);
				tab.ImageIndex = m_TabImages.Images.Count - 1;
			}
			m_Pages.Insert(pos, page);
			m_Tabs.TabPages.Insert(pos, tab);
			page.OnLoad();
			if (m_Shown == null)
			{
				ShowPage(page);
			}
			return pos;
		}

		public bool SelectTabPage(int index)
		{
			if (index < 0 || index >= m_Pages.Count)
			{
				return false;
			}
			m_Tabs.SelectedIndex = index;
			return m_Tabs.SelectedIndex == index;
		}

		/// <summary>
		/// Shows the first page of the given type; false when there is none.
		/// </summary>
		public bool SelectTabPage(Type type)
		{
			for (int i = 0; i < m_Pages.Count; i++)
			{
				if (type.IsInstanceOfType(m_Pages[i]))
				{
					return SelectTabPage(i);
				}
			}
			return false;
		}

		public int NumTabPages
		{
			get
			{
				return m_Pages.Count;
			}
		}

		public IViewPlexSettingsTabPage GetTabPage(int index)
		{
			if (index < 0 || index >= m_Pages.Count)
			{
				return null;
			}
			return (IViewPlexSettingsTabPage)m_Pages[index];
		}

		#endregion ISettingsContainerDlg

		#region Tabs

		private IViewPlexSettingsTabPage PageOf(TabPage tab)
		{
			return tab == null ? null : tab.Tag as IViewPlexSettingsTabPage;
		}

		private void ShowPage(IViewPlexSettingsTabPage page)
		{
			m_Shown = page;
			if (page != null)
			{
				page.Selected();
			}
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			m_ApplyButton.Enabled = m_Shown != null && m_Shown.HasApplyButton;
			m_HelpButton.Enabled = m_Shown != null && m_Shown.HasHelpButton;
		}

		private void Tabs_Deselecting(object sender, TabControlCancelEventArgs e)
		{
			IViewPlexSettingsTabPage page = PageOf(e.TabPage);
			if (page != null && page == m_Shown)
			{
				bool cancel = false;
				page.Deselecting(ref cancel);
				e.Cancel = cancel;
			}
		}

		private void Tabs_Selecting(object sender, TabControlCancelEventArgs e)
		{
			IViewPlexSettingsTabPage page = PageOf(e.TabPage);
			if (page != null && page != m_Shown)
			{
				bool cancel = false;
				page.Selecting(ref cancel);
				e.Cancel = cancel;
			}
		}

		private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			IViewPlexSettingsTabPage page = PageOf(m_Tabs.SelectedTab);
			if (page == m_Shown)
			{
				return;
			}
			if (m_Shown != null)
			{
				m_Shown.Deselected();
			}
			ShowPage(page);
		}

		#endregion Tabs

		#region Buttons

		private void OKButton_Click(object sender, EventArgs e)
		{
			foreach (IViewPlexSettingsTabPage page in m_Pages)
			{
				if (page.IsDirty)
				{
					page.OK();
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			foreach (IViewPlexSettingsTabPage page in m_Pages)
			{
				page.Cancel();
			}
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void ApplyButton_Click(object sender, EventArgs e)
		{
			if (m_Shown == null)
			{
				return;
			}
			m_Shown.Apply();
			if (ApplyButtonClicked != null)
			{
				ApplyButtonClicked(this, m_Shown);
			}
		}

		private void HelpButton_Click(object sender, EventArgs e)
		{
			if (m_Shown != null)
			{
				m_Shown.Help();
			}
		}

		/// <summary>
		/// Any page may keep the dialog open; the OK or Cancel already given to the pages stands.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			foreach (IViewPlexSettingsTabPage page in m_Pages)
			{
				bool cancel = false;
				page.Closing(ref cancel);
				if (cancel)
				{
					e.Cancel = true;
				}
			}
			base.OnClosing(e);
		}

		#endregion Buttons
	}
}
