/*
 * Fixed-GUID interface holding one readable and writable command object for breakline import and
 * export.
 */
using System;
using System.Runtime.InteropServices; 
using System.Windows.Forms;

using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;


namespace SelviZa.TEDialogs
{
	[Guid("EAF0BE98-3344-42f1-91F2-3E2E014D2528")]
	public interface IBreaklineIECtrl
	{
		ILGGMCommand BreaklineIE
		{
			get;
			set;
		}
	}
}
