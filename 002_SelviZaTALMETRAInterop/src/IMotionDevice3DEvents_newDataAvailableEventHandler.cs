/*
 * Handler signature for a newDataAvailable event that takes no arguments, with ComVisible(false)
 * keeping it out of exported type libraries.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;

namespace SelviZa.TALMETRA.Interop
{
	[ComVisible(false)]
	public delegate void IMotionDevice3DEvents_newDataAvailableEventHandler();
}
