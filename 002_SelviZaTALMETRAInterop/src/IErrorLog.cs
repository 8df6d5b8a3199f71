/*
 * Imports the standard COM error log. Its one method takes a property name as a wide string and an
 * EXCEPINFO passed inbound by pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace SelviZa.TALMETRA.Interop {
	[ComImport]
	[Guid("3127CA40-446E-11CE-8135-00AA004BB851")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IErrorLog {
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddError([In] [MarshalAs(UnmanagedType.LPWStr)] string pszPropName, [In] ref EXCEPINFO pExcepInfo);
	}
}
