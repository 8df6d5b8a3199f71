namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface IObjectClass
	/// </summary>
	[Guid("1AFCDB31-AC09-11D2-8A1E-006097AFF44E")]
	[InterfaceType(1)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport()]
	public interface IObjectClass : IClass
	{
		/// <summary>
		/// Declared first to sit in the first IClass slot; the returned value is an int position
		/// into the fields, not a field object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FindField([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// Gets the Fields property
		/// DispId: 1610678273
		/// </summary>
		[DispId(1610678273)]
		new IFields Fields { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Gets the Indexes property
		/// DispId: 1610678274
		/// </summary>
		[DispId(1610678274)]
		new IIndexes Indexes { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// AddField through DeleteIndex are not marked new yet sit between inherited slots, so
		/// their order here fixes the vtable and must not change.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddField([In] [MarshalAs(UnmanagedType.Interface)] IField Field);
		/// <summary>
		/// The field is passed as an interface reference with In, so the native side reads it and
		/// gives nothing back through it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteField([In] [MarshalAs(UnmanagedType.Interface)] IField Field);
		/// <summary>
		/// Index is passed the same way as the field arguments above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddIndex([In] [MarshalAs(UnmanagedType.Interface)] IIndex Index);
		/// <summary>
		/// Keep right after AddIndex and before HasOID so the later IClass members stay in their
		/// slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteIndex([In] [MarshalAs(UnmanagedType.Interface)] IIndex Index);

		/// <summary>
		/// Gets the HasOID property
		/// DispId: 1610678279
		/// </summary>
		[DispId(1610678279)]
		new bool HasOID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Gets the OIDFieldName property
		/// DispId: 1610678280
		/// </summary>
		[DispId(1610678280)]
		new string OIDFieldName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Gets the CLSID property
		/// DispId: 1610678281
		/// </summary>
		[DispId(1610678281)]
		IUID CLSID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Gets the EXTCLSID property
		/// DispId: 1610678282
		/// </summary>
		[DispId(1610678282)]
		IUID EXTCLSID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Gets the Extension property
		/// DispId: 1610678283
		/// </summary>
		[DispId(1610678283)]
		object Extension { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

		/// <summary>
		/// Gets the ExtensionProperties property
		/// DispId: 1610678284
		/// </summary>
		[DispId(1610678284)]
		IPropertySet ExtensionProperties { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Gets the ObjectClassID property
		/// DispId: 1610743808
		/// </summary>
		[DispId(1610743808)]
		new int ObjectClassID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Gets the RelationshipClasses property
		/// DispId: 1610743809
		/// </summary>
		[DispId(1610743809)]
		#pragma warning disable 109
		[IndexerName("RelationshipClasses")]
		new IEnumRelationshipClass this [[In] [ComAliasName("SelviZa.TALMETRA.Interop.esriRelRole")] esriRelRole role] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		#pragma warning restore 109

		/// <summary>
		/// Gets the AliasName property
		/// DispId: 1610743810
		/// </summary>
		[DispId(1610743810)]
		new string AliasName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
}
