using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORTEZA.Progress
{
	/// <summary>
	/// A small window with a status text, a progress bar and a Cancel button, shown while a long
	/// operation runs. Every IProgressCallback member may be called from any thread: the window
	/// is changed on the thread that owns it. End closes the window, also when it comes before
	/// the window has been shown, and may be called more than once.
	/// </summary>
	public class ProgressWindow : Form, IProgressCallback
	{
		private Label m_StatusLabel;
		private ProgressBar m_ProgressBar;
		private Button m_CancelButton;

		private readonly object m_Lock = new object();
		private bool m_Ended;
		private volatile bool m_Aborting;

		public ProgressWindow()
		{
			InitializeComponent();
			m_StatusLabel.Text = SelviZa.TEDialogs.TerrainEditorDialogsResources.ProgressWindow_StatusText;
		}

		private void InitializeComponent()
		{
			this.m_StatusLabel = new System.Windows.Forms.Label();
			this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_StatusLabel
			// 
			this.m_StatusLabel.AutoEllipsis = true;
			this.m_StatusLabel.Location = new System.Drawing.Point(12, 12);
			this.m_StatusLabel.Name = "m_StatusLabel";
			this.m_StatusLabel.Size = new System.Drawing.Size(346, 20);
			this.m_StatusLabel.TabIndex = 0;
			// 
			// m_ProgressBar
			// 
			this.m_ProgressBar.Location = new System.Drawing.Point(12, 38);
			this.m_ProgressBar.Name = "m_ProgressBar";
			this.m_ProgressBar.Size = new System.Drawing.Size(346, 20);
			this.m_ProgressBar.TabIndex = 1;
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.Location = new System.Drawing.Point(283, 68);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 24);
			this.m_CancelButton.TabIndex = 2;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
			// 
			// ProgressWindow
			// 
			this.ClientSize = new System.Drawing.Size(370, 102);
			this.Controls.Add(this.m_StatusLabel);
			this.Controls.Add(this.m_ProgressBar);
			this.Controls.Add(this.m_CancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Name = "ProgressWindow";
			this.ResumeLayout(false);
		}

		#region IProgressCallback

		public void Begin(int minimum, int maximum)
		{
			Begin();
			SetRange(minimum, maximum);
		}

		public void Begin()
		{
			lock (m_Lock)
			{
				m_Ended = false;
			}
			m_Aborting = false;
			OnWindowThread(delegate { m_CancelButton.Enabled = true; });
		}

		public void SetRange(int minimum, int maximum)
		{
			OnWindowThread(delegate
			{
				m_ProgressBar.Minimum = Math.Min(minimum, maximum);
				m_ProgressBar.Maximum = Math.Max(minimum, maximum);
				m_ProgressBar.Value = m_ProgressBar.Minimum;
			});
		}

		public void SetText(string text)
		{
			OnWindowThread(delegate { m_StatusLabel.Text = text; });
		}

		public void StepTo(int val)
		{
			OnWindowThread(delegate { m_ProgressBar.Value = Clamp(val); });
		}

		public void Increment(int val)
		{
			OnWindowThread(delegate { m_ProgressBar.Value = Clamp(m_ProgressBar.Value + val); });
		}

		public bool IsAborting
		{
			get { return m_Aborting; }
		}

		public void End()
		{
			lock (m_Lock)
			{
				m_Ended = true;
				// A window that is not shown yet closes itself as soon as it is shown.
				if (!IsHandleCreated)
					return;
			}
			OnWindowThread(delegate
			{
				if (Visible)
					base.Close();
			});
		}

		#endregion

		/// <summary>Closes the window from any thread; the same as End.</summary>
		public new void Close()
		{
			End();
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (InvokeRequired)
					OnWindowThread(delegate { base.Text = value; });
				else
					base.Text = value;
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			lock (m_Lock)
			{
				if (!m_Ended)
					return;
			}
			base.Close();
		}

		private int Clamp(int val)
		{
			return Math.Max(m_ProgressBar.Minimum, Math.Min(m_ProgressBar.Maximum, val));
		}

		/// <summary>
		/// Runs the change on the thread that owns the window, without waiting for it, so that
		/// a worker never blocks on a window that is busy closing.
		/// </summary>
		private void OnWindowThread(MethodInvoker change)
		{
			if (!InvokeRequired)
			{
				change();
				return;
			}
			try
			{
				BeginInvoke(change);
			}
			catch (InvalidOperationException)
			{
				// The window's handle is already gone: there is nothing left to change.
			}
		}

		private void m_CancelButton_Click(object sender, EventArgs e)
		{
			// The operation stops at its next IsAborting check and then calls End.
			m_Aborting = true;
			m_CancelButton.Enabled = false;
		}
	}
}
