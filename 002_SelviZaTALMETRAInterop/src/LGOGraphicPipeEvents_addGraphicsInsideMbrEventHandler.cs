/*
 * Delegate whose parameters match addGraphicsInsideMbr, so a handler can receive the same four
 * coordinates. ComVisible(false) keeps it out of what is exported to COM.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using stdole;
namespace SelviZa.TALMETRA.Interop
{
	[ComVisible(false)]
	public delegate void IGraphicPipeEvents_addGraphicsInsideMbrEventHandler([In] double dblULX, [In] double dblULY, [In] double dblLRX, [In] double dblLRY);
}
