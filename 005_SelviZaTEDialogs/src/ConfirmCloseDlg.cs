/*
 * A modal close confirmation with three choices. Save runs the supplied save command through the
 * view's command manager and then closes. Discard just closes. Cancel closes with
 * DialogResult.Cancel through the form's CancelButton. Save and Discard both report OK, so a
 * caller can only tell cancel from proceed. The view and command come from the second constructor
 * or the interface properties and must be set before Save is clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;

using SelviZa.Utils;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Summary description for ConfirmCloseDlg.
	/// </summary>
	[Guid("61c56882-0024-4d7a-9e51-7ae0661f798b")]
	public class ConfirmCloseDlg : System.Windows.Forms.Form, IConfirmCloseDlg
	{
		private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button DiscardBtn;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;
		
		IViewPlex vPlex;
		ILGGMCommand cmd;
        private Label label2;

		public ConfirmCloseDlg()
		{
			InitializeComponent();
		}

		public ConfirmCloseDlg(IViewPlex vplx, ILGGMCommand save_command, string dataset_name)
		{
			InitializeComponent();

			VPlex         = vplx;
			Cmd           = save_command;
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmCloseDlg));
            this.SaveBtn = new System.Windows.Forms.Button();
            this.DiscardBtn = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SaveBtn
            // 
            resources.ApplyResources(this.SaveBtn, "SaveBtn");
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // DiscardBtn
            // 
            resources.ApplyResources(this.DiscardBtn, "DiscardBtn");
            this.DiscardBtn.Name = "DiscardBtn";
            this.DiscardBtn.Click += new System.EventHandler(this.DiscardBtn_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Name = "Cancel";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageList = this.imageList1;
            this.label2.Name = "label2";
            // 
            // ConfirmCloseDlg
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.DiscardBtn);
            this.Controls.Add(this.SaveBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConfirmCloseDlg";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion

		private void SaveBtn_Click(object sender, System.EventArgs e)
		{			
			// Without both a command and a view nothing is saved, but the dialog still closes with
			// OK.
			if (Cmd != null && VPlex != null)
			{
				// The current cursor is kept so it can be put back after the command returns; the
				// command runs synchronously under a wait cursor.
				Cursor cursor = (VPlex as ViewPlex).Cursor;
				(VPlex as ViewPlex).Cursor = Cursors.WaitCursor;
				
				VPlex.CommandManager.DoCommand("Terrain Editor", Cmd.Name);

				(VPlex as ViewPlex).Cursor = cursor;
			}
            this.DialogResult = DialogResult.OK;
			Dispose();
		}

		private void DiscardBtn_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
            Dispose();
		}

		#region IConfirmCloseDlg Members

		public ILGGMCommand Cmd
		{
			get
			{
				return cmd;
			}
			set
			{
				cmd = value;
			}
		}

		public IViewPlex VPlex
		{
			get
			{
				return vPlex;
			}
			set
			{
				vPlex = value;
			}
		}

		DialogResult IConfirmCloseDlg.ShowDialog()
		{
			return this.ShowDialog();
		}
		#endregion
	}
}
