/*
 * Declares managed views of five COM interfaces for feature data, so .NET code can call a native
 * component through its vtables. Each interface is marked ComImport with a fixed Guid and an
 * IUnknown-based layout, and every accessor and method is InternalCall, so there is no managed
 * body and the runtime forwards each call to the COM object. The signatures link up: a feature
 * class hands out features, feature buffers, feature cursors and selection sets, a cursor yields
 * features and accepts buffers, and a feature exposes its table, class and geometry. Marshaling
 * attributes fix the native shapes: object travels as VARIANT, string as BSTR, and interface types
 * as interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 1591

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// The runtime builds this vtable from this interface's own members, in declaration order,
    /// after the three IUnknown slots; the base interface adds no slots here. The list from the
    /// indexer through FeatureType must keep its order, because moving, removing or inserting a
    /// member shifts every later slot and sends calls to the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("D4803EE9-79F4-11D0-97FC-0080C7F79481")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFeature : IObject
    {
        /// <summary>
        /// IndexerName exposes this indexer as a property named Value with an int index. The value
        /// crosses as a VARIANT in both directions, so the setter accepts any object the marshaler
        /// can convert to a VARIANT.
        /// </summary>
        [DispId(1610678272)]
        [IndexerName("Value")]
        object this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Returned as an interface pointer wrapped in a runtime callable wrapper, typed as
        /// IFields.
        /// </summary>
        [DispId(1610678274)]
        IFields Fields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A bool with no MarshalAs in a COM interface signature is marshaled as a VARIANT_BOOL, a
        /// 16-bit value where 0 reads as false.
        /// </summary>
        [DispId(1610743808)]
        bool HasOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743809)]
        int OID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Links a feature back to the ITable it came from, as an interface pointer.
        /// </summary>
        [DispId(1610743810)]
        ITable Table
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// There is no PreserveSig, so a failing HRESULT from the native call is raised as an
        /// exception rather than returned; the same holds for every member in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Store();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// Gives the feature's IObjectClass as an interface pointer; nothing here ties it to a
        /// particular IFeatureClass.
        /// </summary>
        [DispId(1610809344)]
        IObjectClass Class
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610874880)]
        IGeometry ShapeCopy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The setter passes the caller's IGeometry to the native side as an interface pointer. The
        /// getter returns an interface reference too.
        /// </summary>
        [DispId(1610874881)]
        IGeometry Shape
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610874883)]
        IEnvelope Extent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ComAliasName records the type-library alias for the enum, and the value crosses as the
        /// enum's underlying integer.
        /// </summary>
        [DispId(1610874884)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriFeatureType")]
        esriFeatureType FeatureType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriFeatureType")]
            get;
        }
    }

    /// <summary>
    /// Same layout rule as IFeature: the indexer, Fields and Shape fill the vtable in this order
    /// after IUnknown. This is the type CreateFeatureBuffer returns and
    /// IFeatureCursor.InsertFeature accepts.
    /// </summary>
    [ComImport]
    [Guid("956A4E53-2482-11D1-89D8-006097AFF44E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFeatureBuffer : IRowBuffer
    {
        [DispId(1610678272)]
        [IndexerName("Value")]
        object this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(1610678274)]
        IFields Fields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743808)]
        IGeometry Shape
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// The largest interface here: its slots run from FindField through Select in declaration
    /// order. The methods near the end produce the other types in this file: features, buffers,
    /// cursors and selection sets.
    /// </summary>
    [ComImport]
    [Guid("D4803EE6-79F4-11D0-97FC-0080C7F79481")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFeatureClass : IObjectClass
    {
        /// <summary>
        /// The name is passed as a BSTR. The int result is the native out-value, because the
        /// HRESULT is consumed by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindField([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(1610678273)]
        IFields Fields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610678274)]
        IIndexes Indexes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddField([In] [MarshalAs(UnmanagedType.Interface)] IField Field);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteField([In] [MarshalAs(UnmanagedType.Interface)] IField Field);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddIndex([In] [MarshalAs(UnmanagedType.Interface)] IIndex Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteIndex([In] [MarshalAs(UnmanagedType.Interface)] IIndex Index);

        [DispId(1610678279)]
        bool HasOID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610678280)]
        string OIDFieldName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610678281)]
        IUID CLSID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610678282)]
        IUID EXTCLSID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// MarshalAs IUnknown returns a bare IUnknown wrapped as object. Casting it to a specific
        /// interface triggers QueryInterface, and the cast fails with an exception if the native
        /// object does not support that interface.
        /// </summary>
        [DispId(1610678283)]
        object Extension
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(1610678284)]
        IPropertySet ExtensionProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743808)]
        int ObjectClassID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A read-only indexer named RelationshipClasses. It is keyed by an esriRelRole value,
        /// which crosses as an integer, and returns an enumerator interface.
        /// </summary>
        [DispId(1610743809)]
        [IndexerName("RelationshipClasses")]
        IEnumRelationshipClass this[[In] [ComAliasName("SelviZa.TALMETRA.Interop.esriRelRole")] esriRelRole role]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743810)]
        string AliasName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610809344)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
        esriGeometryType ShapeType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
            get;
        }

        [DispId(1610809345)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriFeatureType")]
        esriFeatureType FeatureType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriFeatureType")]
            get;
        }

        [DispId(1610809346)]
        string ShapeFieldName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610809347)]
        IField AreaField
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809348)]
        IField LengthField
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns an interface pointer typed as IFeatureDataset.
        /// </summary>
        [DispId(1610809349)]
        IFeatureDataset FeatureDataset
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns a new IFeature reference; the declaration shows no link to Store.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeature CreateFeature();

        /// <summary>
        /// The int ID is passed by value and the matching IFeature comes back as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeature GetFeature([In] int ID);

        /// <summary>
        /// fids crosses as a VARIANT. For example, an int[] of {3, 7} becomes a VARIANT holding a
        /// SAFEARRAY of two 4-byte integers. Recycling goes through as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeatureCursor GetFeatures([In] [MarshalAs(UnmanagedType.Struct)] object fids, [In] bool Recycling);

        [DispId(1610809353)]
        int FeatureClassID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Produces the IFeatureBuffer that is handed to InsertFeature on a cursor obtained from
        /// Insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeatureBuffer CreateFeatureBuffer();

        /// <summary>
        /// Takes the filter as an interface pointer and returns the native int count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FeatureCount([In] [MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter);

        /// <summary>
        /// Search, Update and Insert each return an IFeatureCursor. They differ only in the
        /// arguments they pass, and the cursor's methods do the row work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeatureCursor Search([In] [MarshalAs(UnmanagedType.Interface)] IQueryFilter Filter, [In] bool Recycling);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeatureCursor Update([In] [MarshalAs(UnmanagedType.Interface)] IQueryFilter Filter, [In] bool Recycling);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeatureCursor Insert([In] bool useBuffering);

        /// <summary>
        /// The filter and workspace cross as interface pointers. The two enum arguments cross as
        /// their underlying integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISelectionSet Select([In] [MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter, [In] [ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionType")] esriSelectionType selType, [In] [ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionOption")] esriSelectionOption selOption, [In] [MarshalAs(UnmanagedType.Interface)] IWorkspace selectionContainer);
    }

    /// <summary>
    /// Declares no base interface, so its methods follow IUnknown directly in the order shown.
    /// </summary>
    [ComImport]
    [Guid("D4803EF8-79F4-11D0-97FC-0080C7F79481")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFeatureCursor
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindField([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(1610678273)]
        IFields Fields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Hands back the next IFeature as an interface pointer. The declaration alone does not say
        /// what marks the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFeature NextFeature();

        /// <summary>
        /// Passes the given feature to the native side as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateFeature([In] [MarshalAs(UnmanagedType.Interface)] IFeature Object);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteFeature();

        /// <summary>
        /// Takes a buffer from CreateFeatureBuffer. The VARIANT result becomes an object whose
        /// runtime type follows the VARIANT type set natively, so a VT_I4 arrives as a boxed int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object InsertFeature([In] [MarshalAs(UnmanagedType.Interface)] IFeatureBuffer Buffer);

        /// <summary>
        /// Takes no arguments; like the other members, any failing HRESULT surfaces as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Flush();
    }

    /// <summary>
    /// A set of int identifiers behind a COM interface: a read-only bool indexer, a count, Add,
    /// Remove, Clear, and the members as one VARIANT.
    /// </summary>
    [ComImport]
    [Guid("D5BB4B87-E0A1-11D2-9F4D-00C04F6BC78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFeatureIDSet
    {
        /// <summary>
        /// IndexerName makes this indexer appear as Contains. It takes an int identifier and
        /// returns a VARIANT_BOOL converted to bool.
        /// </summary>
        [DispId(1610678272)]
        [IndexerName("Contains")]
        bool this[[In] int FID]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610678273)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The identifier is passed by value as a 4-byte int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] int FID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int FID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();

        /// <summary>
        /// The VARIANT is converted to object, so callers check its runtime type before casting; a
        /// SAFEARRAY of 4-byte ints arrives as int[].
        /// </summary>
        [DispId(1610678277)]
        object Members
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }
}
