/*
 * Wraps a native COM query filter built from three pieces of state held in the COM object: a
 * SubFields string paired with an AddField call that takes one field name, a where-clause string,
 * and a spatial reference stored per field name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	[Guid("FDFEBD93-ED75-11D0-9A95-080009EC734B")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IQueryFilter
	{
		[DispId(1610678272)]
		string SubFields
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall)][param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddField([In] [MarshalAs(UnmanagedType.BStr)] string subField);
		[DispId(1610678275)]
		string WhereClause
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
			[MethodImpl(MethodImplOptions.InternalCall)][param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
		}
		/// <summary>
		/// C# sees this as an indexer keyed by field name, while IndexerName gives it the metadata
		/// name OutputSpatialReference; the getter and the setter both take that field name as
		/// their index.
		/// </summary>
		[IndexerName("OutputSpatialReference")]
		[DispId(1610678277)]
		ISpatialReference this[[In] [MarshalAs(UnmanagedType.BStr)] string FieldName]
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;
			[MethodImpl(MethodImplOptions.InternalCall)][param: In] [param: MarshalAs(UnmanagedType.Interface)] set;
		}
	}
}
