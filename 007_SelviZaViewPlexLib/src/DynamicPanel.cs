/*
 * A user control that holds a single panel placed by the designer code and exposes a title. The
 * constructor builds the child panel first and then sets the title from a resource string. Title
 * is a plain stored string with no change notification.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
    public class DynamicPanel : System.Windows.Forms.UserControl, IDynamicPanel
	{
		#region Designer generated variables and methods
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.Container components = null;

		public DynamicPanel()
		{
			InitializeComponent();
			Title = ViewPlexResources.DynamicPanel_Title;
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the base Dispose releases the child
			// controls.
			if(disposing)
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

        // Custom attributes
        private string title;

		#region IDynamicPanel Members

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        #endregion

     
		// Required by the Windows Form designer.
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
			// 
			// DynamicPanel
			// 
			this.SuspendLayout();
            this.panel1.Location = new System.Drawing.Point(56, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(32, 56);
            this.panel1.TabIndex = 0;
            this.Controls.Add(this.panel1);
            this.Name = "DynamicPanel";
			this.ResumeLayout(false);

        }
	}
}
