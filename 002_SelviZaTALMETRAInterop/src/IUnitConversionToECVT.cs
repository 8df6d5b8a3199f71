/*
 * Declares a COM interface that converts a unit to and from a unit name passed as a BSTR string.
 * ConvertToEcvtUnit returns the name, and ConvertFromEcvtUnit takes one in and returns nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

	[ComImport]
	[Guid("1BC42B7C-0EDB-4FEC-B69F-971E1F07FEA3")]
	[InterfaceType(1)]
	[TypeLibType(256)]
	public interface IUnitConversionToECVT
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ConvertToEcvtUnit();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConvertFromEcvtUnit([In][MarshalAs(UnmanagedType.BStr)] string ecvtUnitName);
	}
}
