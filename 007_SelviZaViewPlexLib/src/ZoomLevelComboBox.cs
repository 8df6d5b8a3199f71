/*
 * Subclasses DotNetToolbarContainerButton without adding behaviour; its constructor only hands its
 * Control argument to the base constructor.
 */
using System.Windows.Forms;
using SelviZa.ViewPlexLib;
using DotNetWidgets;

namespace SelviZa.ViewPlexLib
{
	public class ZoomLevelComboBox : DotNetToolbarContainerButton
	{
		#region Methods

        #region Public Methods

        public ZoomLevelComboBox(Control c) : base(c)
        {

        }

        #endregion Public Methods

        #endregion
	}
}
