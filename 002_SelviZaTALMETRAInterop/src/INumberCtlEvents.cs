namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface INumberCtlEvents
	/// </summary>
	[InterfaceType(2)]
	[Guid("F2F6F76D-B37C-4026-8BCD-4DA2DDB82F0F")]
	[ComImport()]
	[TypeLibType(4096)]
	public interface INumberCtlEvents
	{
		/// <summary>
		/// DispId: 1
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Input();

		/// <summary>
		/// DispId: 2
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Dirtied();
	}

	/// <summary>
	/// Delegate INumberCtlEvents_InputEventHandler
	/// </summary>
	[ComVisible(false)]
	public delegate void INumberCtlEvents_InputEventHandler();

	/// <summary>
	/// Delegate INumberCtlEvents_DirtiedEventHandler
	/// </summary>
	[ComVisible(false)]
	public delegate void INumberCtlEvents_DirtiedEventHandler();
}
