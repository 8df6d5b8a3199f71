using System;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.Utils;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Class to display the terrain editor splash screen
	/// </summary>
	public class TESplashScreen : System.Windows.Forms.Form
	{
		#region delegates
		public delegate void CloseHandler();
		public  delegate void SetTextHandler(string msg);		
		#endregion

		#region GUI members
		private System.Windows.Forms.PictureBox m_pictureBox;
		private System.Drawing.Image splash_image;
		private System.Windows.Forms.Label m_StatusText;
		private System.ComponentModel.Container components;
		#endregion
		
		#region construction/destruction
		public TESplashScreen()
		{
			InitializeComponent();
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TESplashScreen));
			this.m_pictureBox = new System.Windows.Forms.PictureBox();
			this.m_StatusText = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pictureBox
			// 
			resources.ApplyResources(this.m_pictureBox, "m_pictureBox");
			this.m_pictureBox.Name = "m_pictureBox";
			this.m_pictureBox.TabStop = false;
			// 
			// m_StatusText
			// 
			resources.ApplyResources(this.m_StatusText, "m_StatusText");
			this.m_StatusText.Name = "m_StatusText";
			// 
			// TESplashScreen
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.m_StatusText);
			this.Controls.Add(this.m_pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TESplashScreen";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.TESplashScreen_Load);
			this.DoubleClick += new System.EventHandler(this.TESplashScreen_DoubleClick);
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region privates
		private void TESplashScreen_Load(object sender, System.EventArgs e)
		{
			try
			{
				// try pretty default one always
				string file = RegUtils.TALMETRAHome() + "icons\\LPS_Splash.bmp";
				// If the image file is missing or unreadable, the exception is swallowed and the
				// splash shows without a picture.
				splash_image = Image.FromFile(file);
				if (splash_image != null)
				{
					m_pictureBox.Image = splash_image; 
					return;
				}							
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Set the Text status. Looks async since it actually happens from
		/// TE thread context.
		/// </summary>
		/// <param name="t"></param>
		public void SetText(string t)
		{
			// This touches a control, so it must run on the thread that shows the form. The
			// controller marshals the call there with Invoke.
			m_StatusText.Text = t;
		}
		
		private void TESplashScreen_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click only makes the form fully transparent. It stays open and shown, so
			// Shutdown can still close it and end the splash thread.
			this.Opacity = 0;
		}

		#endregion
	}
}
