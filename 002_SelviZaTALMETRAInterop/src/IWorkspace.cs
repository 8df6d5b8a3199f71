/*
 * Declares an IUnknown-based COM interface for a workspace. It exposes the connection properties,
 * the owning factory, the path and the type, and it lists datasets or dataset names by
 * esriDatasetType. It can also check whether the workspace exists or is a directory, and it runs
 * SQL text. Calls bind by vtable slot in declaration order, so members must keep their positions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

	[ComImport]
	[Guid("D4803EE1-79F4-11D0-97FC-0080C7F79481")]
	[InterfaceType(1)]
	[TypeLibType(256)]
	public interface IWorkspace
	{
		[DispId(1610678272)]
		IPropertySet ConnectionProperties
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678273)]
		IWorkspaceFactory WorkspaceFactory
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// IndexerName names this indexer Datasets. It takes an esriDatasetType and returns an
		/// IEnumDataset.
		/// </summary>
		[IndexerName("Datasets")]
		[DispId(1610678274)]
		IEnumDataset this[[In][ComAliasName("SelviZa.TALMETRA.Interop.esriDatasetType")] esriDatasetType DatasetType]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// C# allows only one indexer per parameter list, and Datasets already takes
		/// esriDatasetType. The DatasetNames getter is therefore declared as the plain method
		/// get_DatasetNames, marked SpecialName, which keeps its vtable slot and accessor name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumDatasetName get_DatasetNames([In][ComAliasName("SelviZa.TALMETRA.Interop.esriDatasetType")] esriDatasetType DatasetType);

		[DispId(1610678276)]
		string PathName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678277)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriWorkspaceType")]
		esriWorkspaceType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriWorkspaceType")]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsDirectory();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Exists();

		/// <summary>
		/// ExecuteSQL passes sqlStmt as a BSTR and returns nothing, so a failing HRESULT from the
		/// native call surfaces in .NET as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExecuteSQL([In][MarshalAs(UnmanagedType.BStr)] string sqlStmt);
	}
}
