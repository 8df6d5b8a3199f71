namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface IOrthoRef
	/// </summary>
	[Guid("774FCF61-1CEC-4886-9740-D854429B2EE8")]
	[InterfaceType(1)]
	[TypeLibType(384)]
	[ComImport()]
	public interface IOrthoRef
	{
		/// <summary>
		/// Gets and sets the OrigIndex property
		/// DispId: 1610678272
		/// </summary>
		[DispId(1610678272)]
		int OrigIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}
}
