/*
 * Fixed-GUID interface for a dialog that holds a command and a view and returns a WinForms
 * DialogResult from ShowDialog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("8428a88c-afab-4872-921f-17929955daf6")]
	public interface IConfirmCloseDlg
	{
		ILGGMCommand Cmd {get; set;}
		IViewPlex VPlex { get; set; }

		DialogResult ShowDialog();
	}
}
