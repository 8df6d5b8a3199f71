namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface IObject
	/// </summary>
	[InterfaceType(1)]
	[Guid("1AFCDB34-AC09-11D2-8A1E-006097AFF44E")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IObject : IRow
	{
		/// <summary>
		/// Gets and sets the Value property
		/// DispId: 1610678272
		/// </summary>
		[DispId(1610678272)]
		#pragma warning disable 109
		[IndexerName("Value")]
		new object this [[In] int Index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.Struct)] set; }
		#pragma warning restore 109

		/// <summary>
		/// Gets the Fields property
		/// DispId: 1610678274
		/// </summary>
		[DispId(1610678274)]
		new IFields Fields { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Gets the HasOID property
		/// DispId: 1610743808
		/// </summary>
		[DispId(1610743808)]
		new bool HasOID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Gets the OID property
		/// DispId: 1610743809
		/// </summary>
		[DispId(1610743809)]
		new int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Gets the Table property
		/// DispId: 1610743810
		/// </summary>
		[DispId(1610743810)]
		new ITable Table { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The new members here keep the IRow slot order ahead of Class, which is the only member
		/// this interface adds and must stay last.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Store();
		/// <summary>
		/// Same slot rule as Store: moving Delete before Store would swap which native method each
		/// call reaches.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Delete();

		/// <summary>
		/// Gets the Class property
		/// DispId: 1610809344
		/// </summary>
		[DispId(1610809344)]
		IObjectClass Class { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
