namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface IParameter
	/// </summary>
	[InterfaceType(1)]
	[Guid("DAE75100-1DD1-11B2-BF4D-08002022F573")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IParameter : ISpatialReferenceInfo
	{
		/// <summary>
		/// Gets the Name property
		/// DispId: 1610678272
		/// </summary>
		[DispId(1610678272)]
		new string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Gets the Alias property
		/// DispId: 1610678273
		/// </summary>
		[DispId(1610678273)]
		new string Alias { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Gets the Abbreviation property
		/// DispId: 1610678274
		/// </summary>
		[DispId(1610678274)]
		new string Abbreviation { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Gets the Remarks property
		/// DispId: 1610678275
		/// </summary>
		[DispId(1610678275)]
		new string Remarks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		/// <summary>
		/// Gets the FactoryCode property
		/// DispId: 1610678276
		/// </summary>
		[DispId(1610678276)]
		new int FactoryCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Gets and sets the Value property
		/// DispId: 1610743808
		/// </summary>
		[DispId(1610743808)]
		double Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

		/// <summary>
		/// Gets the Index property
		/// DispId: 1610743810
		/// </summary>
		[DispId(1610743810)]
		int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
