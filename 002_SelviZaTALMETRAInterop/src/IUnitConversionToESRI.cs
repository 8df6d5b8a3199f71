/*
 * Declares a COM interface that moves a unit between four forms, each handled by a To/From pair.
 * The forms are the esriSRUnitType enumeration, the esriUnits enumeration, a PE_UNIT string passed
 * as a BSTR, and an IUnit object. Every ConvertTo method takes no arguments and returns its form,
 * while every ConvertFrom method takes that form and returns nothing. Results therefore come back
 * only through the ConvertTo methods.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

	[ComImport]
	[Guid("C9702F1B-F040-4FC4-A86E-97012AA49B7B")]
	[InterfaceType(1)]
	[TypeLibType(256)]
	public interface IUnitConversionToESRI
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("SelviZa.TALMETRA.Interop.esriSRUnitType")]
		esriSRUnitType ConvertToSRUnitType();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConvertFromSRUnitType([In][ComAliasName("SelviZa.TALMETRA.Interop.esriSRUnitType")] esriSRUnitType eEsriUType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")]
		esriUnits ConvertToUnits();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConvertFromUnits([In][ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")] esriUnits eEsriUnit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ConvertToPE_UNIT();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConvertFromPE_UNIT([In][MarshalAs(UnmanagedType.BStr)] string bstrPEUnit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IUnit ConvertToIUnit();

		/// <summary>
		/// pUp is marshaled in only, as an IUnit interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ConvertFromIUnit([In][MarshalAs(UnmanagedType.Interface)] IUnit pUp);
	}
}
