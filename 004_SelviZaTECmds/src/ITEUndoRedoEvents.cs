/*
 * Declares two callbacks that each receive the sender object, exposed to COM as an IUnknown-based
 * interface rather than a dispatch one.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
	[Guid("17EEC358-4BEA-42fc-97CD-DF433A761036")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITEUndoRedoEvents
	{
		[DispId(1)]
		void BeforeUndo(object sender);
		[DispId(2)]
		void BeforeRedo(object sender);
	}
}
