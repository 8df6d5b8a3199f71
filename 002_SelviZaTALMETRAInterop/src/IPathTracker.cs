/*
 * Declares a vtable COM interface over an indexed list of path strings. The strings are read and
 * written through the Path indexer, the list is sized by Count, and Add and Remove change it.
 */
namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface IPathTracker
	/// </summary>
	[Guid("1D536F49-3EC1-4003-BC41-F040EEF8D0C2")]
	[InterfaceType(1)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport()]
	public interface IPathTracker
	{
		/// <summary>
		/// Gets the Count property
		/// DispId: 1
		/// </summary>
		[DispId(1)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Gets and sets the Path property
		/// DispId: 2
		/// </summary>
		[DispId(2)]
		[IndexerName("Path")]
		#pragma warning disable 109
		string this [[In] int ind] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
		#pragma warning restore 109
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] [MarshalAs(UnmanagedType.BStr)] string Path);
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Verify([In] int ind);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] int Index);
		/// <summary>
		/// The interface ID is passed by reference but marked In, so the native side only reads it.
		/// The call returns a bare IUnknown that the caller casts to the requested interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Bind([In] int Index, [In] ref System.Guid iid);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAssetInfo AssetRef([In] int Index);
	}
}
