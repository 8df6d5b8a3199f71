/*
 * Declares managed views of COM interfaces so that .NET code can call native curve geometry,
 * pixel-block rating functions, a customization callback and dataset naming objects through the
 * runtime's COM interop. Each interface is marked ComImport and dual, with a fixed GUID. The
 * runtime looks up the native interface by that GUID on a COM object and sends each InternalCall
 * member to a vtable slot, and the dual flag also lets late-bound callers reach the members. Slots
 * follow declaration order and a ComImport interface does not inherit its base's slots. For that
 * reason ICurve repeats the IGeometry members and ICustomFocalFunction repeats the ICustomFunction
 * members before adding their own. Reordering, inserting or removing any member shifts every later
 * slot and breaks the binding.
 */
namespace SelviZa.TALMETRA.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Abstract interface that defines a curve geometry.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("1B077916-38C5-11D0-92D2-00805F7C28B0")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface ICurve : IGeometry {
        
        /// <summary>
        /// Retrieves the geometry type.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        esriGeometryType GeometryType {
            // The getter hands back the enum as its underlying integer. ComAliasName only records
            // the type-library name of the enum and does not change marshaling, so a value with no
            // named member in esriGeometryType can still arrive and should be handled.
            [return: System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Retrieves the geometry dimension.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        esriGeometryDimension Dimension {
            // Same enum pattern as GeometryType: the alias is metadata only, and the dimension
            // crosses as a plain integer cast to esriGeometryDimension.
            [return: System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Retrieves or sets the spatial reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        SelviZa.TALMETRA.Interop.ISpatialReference SpatialReference {
            // For each property in this file, the getter is declared before the setter and so
            // takes the earlier of the two consecutive slots, while both share the property's
            // DispId. Swapping the accessors would swap the slots. The reference comes back as a
            // COM interface pointer wrapped for managed use.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The argument goes across as an interface pointer. Any object passed must therefore
            // be a COM object or a managed class implementing ISpatialReference, which the runtime
            // exposes to native code through a COM callable wrapper.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Determines whether the geometry is empty.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678276)]
        bool IsEmpty {
            // A bool on a COM interop interface marshals by default as VARIANT_BOOL, so the native
            // value is converted to a managed true or false on return. SetEmpty takes the next
            // slot.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Removes all points from the geometry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEmpty();
        
        /// <summary>
        /// Returns an envelope that fits the geometry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryEnvelope([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IEnvelope outEnvelope);
        
        /// <summary>
        /// Bounding envelope of the geometry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678279)]
        SelviZa.TALMETRA.Interop.IEnvelope Envelope {
            // QueryEnvelope, declared just above, takes its envelope by value as an interface. The
            // callee cannot replace that object and can only fill it, so the caller must create
            // and pass a non-null envelope. This getter instead returns an envelope object from
            // the native side, so the two differ in who supplies the object.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Projects and transforms a geometry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Project([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.ISpatialReference newReferenceSystem);
        
        /// <summary>
        /// Snaps the geometry to the spatial reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SnapToSpatialReference();
        
        /// <summary>
        /// Normalizes a geometry across the dateline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GeoNormalize();
        
        /// <summary>
        /// GeoNormalizes or adjusts the longitude of the geometry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GeoNormalizeFromLongitude(double Longitude);
        
        /// <summary>
        /// The geometric length of a curve.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double Length {
            // Length is the first member ICurve adds after the repeated IGeometry members, which
            // is where the DispId range moves on. A double crosses without conversion.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The start point of the curve.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        SelviZa.TALMETRA.Interop.IPoint FromPoint {
            // Returns the start point as an interface pointer to a native point. QueryFromPoint,
            // declared after this property, instead fills a point that the caller creates and
            // passes by value, following the same rule as QueryEnvelope.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter accepts any IPoint as an interface pointer. A managed implementation
            // reaches native code through a COM callable wrapper.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Provides the start point of a curve.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryFromPoint([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IPoint from);
        
        /// <summary>
        /// The end point of the curve.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        SelviZa.TALMETRA.Interop.IPoint ToPoint {
            // Same getter-then-setter layout as FromPoint. QueryToPoint below is the fill-in
            // counterpart that writes into a caller-supplied point.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Among the methods that follow, QueryPointAndDistance declares its three distance and
            // side results as ref parameters marked In and Out. Their values are copied in before
            // the call and written back after it, so C# requires callers to initialise those
            // variables first. Its outPoint and the ILine arguments of QueryTangent and
            // QueryNormal are again caller-created objects to be filled.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Provides the end point of a curve.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryToPoint([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IPoint to);
        
        /// <summary>
        /// The point located at the specified distance along the curve.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryPoint([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] SelviZa.TALMETRA.Interop.esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IPoint outPoint);
        
        /// <summary>
        /// Finds a point on the curve nearest to a given point and returns the distance along the curve of this point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryPointAndDistance([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] SelviZa.TALMETRA.Interop.esriSegmentExtension Extension, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IPoint inPoint, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IPoint outPoint, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref double DistanceAlongCurve, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref double distanceFromCurve, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool bRightSide);
        
        /// <summary>
        /// The tangent line at a specified distance along the curve.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryTangent([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] SelviZa.TALMETRA.Interop.esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.ILine tangent);
        
        /// <summary>
        /// The normal line at the specified distance along the curve.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryNormal([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] SelviZa.TALMETRA.Interop.esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.ILine Normal);
        
        /// <summary>
        /// Returns the portion of a curve between two positions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSubcurve(double fromDistance, double toDistance, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SelviZa.TALMETRA.Interop.ICurve outSubcurve);
        
        /// <summary>
        /// Reverses the orientation of the elements within the curve.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReverseOrientation();
        
        /// <summary>
        /// Determines whether the curve is closed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        bool IsClosed {
            // GetSubcurve, just above, returns its result through an out interface parameter.
            // Unlike the Query methods, it hands back an object created on the native side rather
            // than filling one the caller supplies. IsClosed is the last slot, so any new member
            // must go after it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Custom focal function that rates cells of a pixel block around a focus.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("B26B45CC-55BA-4FCD-A5FA-C19AA6EB4FAA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface ICustomFocalFunction : ICustomFunction {
        
        /// <summary>
        /// Gets or sets pixel info.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        SelviZa.TALMETRA.Interop.IPixelBlock PixelBlock {
            // ICustomFocalFunction repeats PixelBlock and Rate from ICustomFunction, in the same
            // order and with the same DispIds, because a ComImport interface does not inherit its
            // base's slots. These two must stay first.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In marks the block as input only, so the marshaler passes the interface pointer to
            // the native side and copies nothing back into the caller's variable.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Rates the cell value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Rate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IPnt pOffset);
        
        /// <summary>
        /// Retrieves the extent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        SelviZa.TALMETRA.Interop.IRect Extent {
            // Extent and Focus are the members added after the repeated ones, which is where the
            // DispId range moves on. Both are read-only here, so the rectangle and the focus
            // cannot be set through this interface.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Retrieves the focus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        SelviZa.TALMETRA.Interop.IPnt Focus {
            // The focus comes back as the same IPnt type that Rate takes as its offset argument.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Custom function that rates cells of a pixel block.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("983AFEB4-34BD-4C51-BAB4-DAEFF703933E")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface ICustomFunction {
        
        /// <summary>
        /// Gets or sets pixel info.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        SelviZa.TALMETRA.Interop.IPixelBlock PixelBlock {
            // The getter returns the pixel block object held by the native side as an interface
            // pointer, wrapped for managed use.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Marked In, so the new block is only passed in. Rate takes the next slot and returns
            // object marshaled as a VARIANT. Its result therefore arrives boxed, for example as a
            // double or an int, and the caller must check and cast it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Rates the cell value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Rate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IPnt pOffset);
    }
    
    /// <summary>
    /// Callback interface whose single method is its only slot. Native code calls it with an event
    /// kind and a context value.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("792D7E87-7993-11D2-A2D1-0000F8774FB5")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface ICustomizationFilter {
        
        /// <summary>
        /// The context arrives as a VARIANT converted to object, so its runtime type can vary per
        /// call and must be checked before casting. Both parameters are In, so nothing flows back
        /// through them. The bool result returns to the caller as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool OnCustomizationEvent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriCustomizationEvent")] SelviZa.TALMETRA.Interop.esriCustomizationEvent custEventType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object eventCtx);
    }
    
    /// <summary>
    /// Interface that encapsulates naming information for data element instances.
    /// </summary>
    /// <remarks>
    /// A dataset name is an abstract concept that defines the logical name of all data elements instances. 
    /// </remarks>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("89E75917-C287-11D1-AA77-00C04FA33A15")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IDatasetName {
        
        /// <summary>
        /// Gets or sets name of object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        string Name {
            // Strings cross as BSTRs: the getter converts the native BSTR into a managed string,
            // and a null BSTR becomes a null string.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter copies the managed string into a BSTR for the duration of the call. In
            // marks it as input only, so the caller's string is not updated.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Retrieves type of dataset.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriDatasetType")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        SelviZa.TALMETRA.Interop.esriDatasetType Type {
            // Read-only: the dataset type comes from the native object and this interface offers
            // no way to change it. The value arrives as the enum's underlying integer, and
            // ComAliasName is metadata only.
            [return: System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriDatasetType")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Gets or sets category description of dataset.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        string Category {
            // Category follows the same BSTR getter-then-setter pattern as Name, with its DispId
            // next in sequence after Type.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Declared after the getter to keep the slot order used by every property pair in this
            // file. The string is copied into a BSTR for the call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Gets or sets handle of the Workspace where this object is defined.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678277)]
        SelviZa.TALMETRA.Interop.IWorkspaceName WorkspaceName {
            // The workspace is reached as an IWorkspaceName interface, so a dataset name links to
            // its workspace through that object rather than through a string.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Input-only interface pointer. A managed implementation would be exposed through a
            // COM callable wrapper, the same as the other interface setters here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Retrieves names referencing each element within the dataset.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678279)]
        SelviZa.TALMETRA.Interop.IEnumDatasetName SubsetNames {
            // Read-only and the last slot of IDatasetName. The element names come back as one
            // IEnumDatasetName interface, so callers walk them through that enumerator rather than
            // receiving an array.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
