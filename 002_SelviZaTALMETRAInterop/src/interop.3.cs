/*
 * Declares .NET bindings for six COM interfaces so managed code can call objects that live outside
 * the runtime. They cover raster statistics settings, an undoable raster transaction, a ray
 * geometry, and relationship classes that link origin and destination objects. Each interface is
 * marked ComImport and InterfaceIsIUnknown, so calls go through the native vtable in declaration
 * order and the runtime supplies every method body. Values cross the boundary as interface
 * pointers, BSTR strings, VARIANTs and plain numbers, and a failing HRESULT surfaces as an
 * exception. IRelationshipClass ties the rest together by handing out IRelationship instances,
 * sets and enumerators, including IRelClassEnumRowPairs for matched row pairs.
 */
namespace SelviZa.TALMETRA.Interop {

    /// <summary>
    /// Holds five read-write values with no methods. Unlike the other interfaces here it has no
    /// TypeLibType attribute, so only its IUnknown layout and GUID identify it. Member order fixes
    /// the vtable slots, getter before setter for each property. Inserting, removing or reordering
    /// a property shifts every later slot and sends calls to the wrong native accessor.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.Guid("9B1E7BFB-A73A-481A-83AE-5384349CFDBB")]
    public interface IRasterStatisticsParameters {

        /// <summary>
        /// IgnoredValue is exchanged as a VARIANT, because both accessors marshal object as
        /// UnmanagedType.Struct. Any value the marshaller can turn into a VARIANT, such as a boxed
        /// double or an array, can be passed in. Which of those the native object accepts is
        /// decided on its side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678272)]
        object IgnoredValue {
            // InternalCall marks the accessor as having no managed body. On a ComImport interface
            // the runtime routes the call to the matching native slot instead.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In()]
            set;
        }
    
        /// <summary>
        /// The skip factors are 32-bit integers passed by value. The In attribute on the setter
        /// only restates the direction a by-value int already has, so the native object gets a copy
        /// and nothing flows back through the argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678274)]
        int SkipFactorX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
    
        /// <summary>
        /// SkipFactorY is a separate slot pair from SkipFactorX, so each can be set on its own.
        /// Keep the two properties adjacent and in this order so each accessor lands where the
        /// native vtable expects it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678276)]
        int SkipFactorY {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }
    
        /// <summary>
        /// The lowercase name aoi is kept as declared. A vtable call binds by slot, not by name, so
        /// renaming it in C# would leave the native calls working but would change the managed API
        /// every caller compiles against.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678278)]
        IMapAOI aoi {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface), global::System.Runtime.InteropServices.In()]
            set;
        }
    
        /// <summary>
        /// Assigning BinFunction hands the native object an interface pointer to the caller's
        /// IBinFunction instance rather than a copy of it. Later changes made through that same
        /// instance are therefore visible on both sides.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678280)]
        IBinFunction BinFunction {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface), global::System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// UndoLevels is the only property; Commit, Start, End and Undo are the only methods.
    /// FOleAutomation marks the interface as automation-compatible, and every parameter and return
    /// here is a plain int or absent, which fits that limit.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.Guid("3BE922F3-6934-40A5-A82E-C368CB13995B")]
    public interface IRasterTransaction {

        /// <summary>
        /// UndoLevels is a plain int in both directions. The range the native object accepts, and
        /// its response to zero or negative values, are decided there and not by this declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678272)]
        int UndoLevels {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Commit, Start and End take nothing and return nothing managed. The signatures are not
        /// PreserveSig, so a failing HRESULT from any of them is raised as an exception rather than
        /// returned. Callers that must recover from a failed commit therefore need to catch it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Commit();

        /// <summary>
        /// Start's vtable slot follows Commit's because of where it is declared. The order in which
        /// callers invoke them has no effect on that layout, so do not reorder these declarations
        /// to match a calling sequence.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Start();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void End();

        /// <summary>
        /// Undo passes longN by value. Its int result is taken by the runtime from the native [out,
        /// retval] parameter, so the raw HRESULT is never seen by the caller. For example, a call
        /// returning a failure code throws instead of producing a number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Undo([global::System.Runtime.InteropServices.In()] int longN);
    }
    
    /// <summary>
    /// A COM interface's vtable begins with its base interface's slots. The IGeometry members are
    /// therefore redeclared here first, marked new and kept in the base's order, before the
    /// ray-specific members. Dropping or reordering those copies would shift Origin, Vector and the
    /// intersection methods onto the wrong native slots.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.Guid("0CD38CBA-1C89-11D4-9F5C-00C04F6BDF0D")]
    public interface IRay : IGeometry {

        /// <summary>
        /// The new modifier hides the inherited IGeometry member in C#, so through an IRay
        /// reference this redeclared property is the one bound. ComAliasName only records the
        /// type-library name of the enum and does not change how the value is marshaled.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678272)]
        [global::System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
        new esriGeometryType GeometryType {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
            get;
        }

        [global::System.Runtime.InteropServices.DispId(1610678273)]
        [global::System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
        new esriGeometryDimension Dimension {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
            get;
        }

        /// <summary>
        /// SpatialReference is read-write and passes an ISpatialReference interface pointer. Its
        /// setter lacks the In attribute used by the earlier interfaces, which does not change the
        /// direction of a by-value interface argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678274)]
        new ISpatialReference SpatialReference {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// IsEmpty has no setter. Through this interface the empty state is changed with SetEmpty,
        /// declared next.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678276)]
        new bool IsEmpty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SetEmpty();

        /// <summary>
        /// QueryEnvelope returns nothing, and its parameter is neither out nor ref. The envelope
        /// can therefore only arrive by the native side writing into the object the caller passes,
        /// so a usable IEnvelope instance has to be supplied. Passing the same instance on each
        /// call lets one envelope object be reused.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void QueryEnvelope([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IEnvelope outEnvelope);

        /// <summary>
        /// Envelope is the returning counterpart of QueryEnvelope: it has only a getter and hands
        /// back an IEnvelope from the native side instead of filling one the caller owns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678279)]
        new IEnvelope Envelope {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Project takes the target reference system and returns nothing. No new geometry comes
        /// back, so any result can only show up on this geometry itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Project([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ISpatialReference newReferenceSystem);

        /// <summary>
        /// SnapToSpatialReference and GeoNormalize take no arguments and return nothing, so
        /// whatever they do can only act on this geometry in place.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void SnapToSpatialReference();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void GeoNormalize();

        /// <summary>
        /// Longitude is a double passed by value with no MarshalAs attribute, since a double maps
        /// straight to the native 8-byte floating type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void GeoNormalizeFromLongitude(double Longitude);

        /// <summary>
        /// QueryOrigin follows the same fill-in pattern as QueryEnvelope: the caller supplies an
        /// IPoint and it is written in place. The Origin property after it reads or replaces the
        /// origin as a point interface instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryOrigin([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint vectorOrigin);

        /// <summary>
        /// Setting Origin passes a point interface pointer, not coordinates, so it is the caller's
        /// point object that crosses the boundary.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743809)]
        IPoint Origin {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// QueryVector writes the direction into the caller's IVector3D, while the Vector property
        /// below returns or accepts one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryVector([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IVector3D directionVector);

        [global::System.Runtime.InteropServices.DispId(1610743812)]
        IVector3D Vector {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// QueryPointAtDistance and GetPointAtDistance both take a double distance. The first
        /// writes into the caller's Point; the second returns an IPoint from the native side. The
        /// Query form lets a loop reuse one point object across many distances.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryPointAtDistance(double Distance, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint Point);

        /// <summary>
        /// The return attribute marshals the result as an interface pointer. How negative distances
        /// are treated is left to the native implementation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        IPoint GetPointAtDistance(double Distance);

        /// <summary>
        /// Intersects only answers whether the ray meets targetGeometry. QueryFirstIntersection,
        /// Intersect and GetEnumIntersect return where it does, each in a different form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Intersects([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IGeometry targetGeometry);

        /// <summary>
        /// QueryFirstIntersection writes into the caller's intersectionPoint and returns nothing.
        /// Calling Intersects first lets a caller tell a miss apart from a hit.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryFirstIntersection([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IGeometry targetGeometry, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint intersectionPoint);

        /// <summary>
        /// Intersect adds its results to the caller's IPointCollection rather than returning one.
        /// Passing an empty collection keeps the points from this call separate from any already
        /// held.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Intersect([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IGeometry targetGeometry, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IPointCollection intersectionPoints);

        /// <summary>
        /// GetEnumIntersect is the only intersection method here that returns an object to the
        /// caller, an IEnumIntersection, instead of a bool or a filled argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        IEnumIntersection GetEnumIntersect([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IGeometry targetGeometry);
    }

    /// <summary>
    /// Its vtable has just two slots beyond IUnknown, Next and Reset.
    /// IRelationshipClass.GetObjectsMatchingObjectSet is the member in this code that returns it.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.Guid("A53A808E-13C4-11D3-A0DE-0000F8775BF9")]
    public interface IRelClassEnumRowPairs {

        /// <summary>
        /// Next returns both rows through out parameters, so each call yields one source row
        /// together with its target row. The native enumerator decides how the end of the sequence
        /// is signalled, so callers should check the outputs before using them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Next([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IRow ppSourceRow, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out IRow ppTargetRow);

        /// <summary>
        /// Reset takes no arguments. It lets a caller restart the same enumerator instead of asking
        /// IRelationshipClass for another one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
    }

    /// <summary>
    /// Read-only view of one link: the class it belongs to and the two objects it joins. No setters
    /// are declared, so links are made or removed through IRelationshipClass.CreateRelationship and
    /// DeleteRelationship rather than by editing these properties.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.Guid("22B00696-8895-11D2-8A0D-006097AFF44E")]
    public interface IRelationship {

        /// <summary>
        /// RelationshipClass returns an IRelationshipClass pointer. Code holding only an
        /// IRelationship can use it to reach the keys, cardinality and rules of the class.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678272)]
        IRelationshipClass RelationshipClass {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// OriginObject and DestinationObject share their names with the two IObject parameters of
        /// CreateRelationship and GetRelationship, in the same origin-then-destination order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678273)]
        IObject OriginObject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [global::System.Runtime.InteropServices.DispId(1610678274)]
        IObject DestinationObject {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// The first block is read-only metadata, and none of its properties has a setter. The methods
    /// then create, fetch and delete single links, query or delete links for one object or a set,
    /// and read, add or remove rules.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.InteropServices.Guid("22B00693-8895-11D2-8A0D-006097AFF44E")]
    public interface IRelationshipClass {

        /// <summary>
        /// The four key properties return BSTRs. The runtime copies each into a managed string and
        /// frees the native BSTR, so callers receive an ordinary string with nothing to release.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678272)]
        string OriginPrimaryKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    
        [global::System.Runtime.InteropServices.DispId(1610678273)]
        string DestinationPrimaryKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    
        [global::System.Runtime.InteropServices.DispId(1610678274)]
        string OriginForeignKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    
        [global::System.Runtime.InteropServices.DispId(1610678275)]
        string DestinationForeignKey {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    
        /// <summary>
        /// RelationshipClassID is a plain int read directly from the native object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678276)]
        int RelationshipClassID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    
        /// <summary>
        /// OriginClass and DestinationClass return IObjectClass pointers for the two ends of the
        /// class. IRelationship exposes the per-link ends as OriginObject and DestinationObject.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678277)]
        IObjectClass OriginClass {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    
        [global::System.Runtime.InteropServices.DispId(1610678278)]
        IObjectClass DestinationClass {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    
        [global::System.Runtime.InteropServices.DispId(1610678279)]
        IFeatureDataset FeatureDataset {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    
        /// <summary>
        /// ForwardPathLabel and BackwardPathLabel are read-only BSTR strings, marshaled the same
        /// way as the key properties.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678280)]
        string ForwardPathLabel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    
        [global::System.Runtime.InteropServices.DispId(1610678281)]
        string BackwardPathLabel {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    
        /// <summary>
        /// Cardinality and Notification travel as the enum's underlying integer. A native value
        /// with no matching member still arrives as an unnamed enum value rather than failing, so
        /// switches over them should keep a default case.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678282)]
        [global::System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriRelCardinality")]
        esriRelCardinality Cardinality {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriRelCardinality")]
            get;
        }
    
        [global::System.Runtime.InteropServices.DispId(1610678283)]
        [global::System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriRelNotification")]
        esriRelNotification Notification {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriRelNotification")]
            get;
        }
    
        /// <summary>
        /// IsAttributed and IsComposite are read-only flags with no setters here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678284)]
        bool IsAttributed {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    
        [global::System.Runtime.InteropServices.DispId(1610678285)]
        bool IsComposite {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// CreateRelationship takes the origin first and the destination second, then returns the
        /// IRelationship for the new link. Swapping the arguments links the objects the other way
        /// round, because the class separates origin from destination throughout.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRelationship CreateRelationship([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject OriginObject, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject DestinationObject);

        /// <summary>
        /// GetRelationship and DeleteRelationship take the same pair as CreateRelationship. Keep
        /// the origin first in all three so a lookup or delete matches the link that was created.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRelationship GetRelationship([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject OriginObject, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject DestinationObject);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteRelationship([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject OriginObject, [global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject DestinationObject);

        /// <summary>
        /// The object-level and set-level methods come in parallel pairs. The single-object forms
        /// take one IObject, while the ObjectSet forms take an ISet, so many objects can be queried
        /// or deleted in one native call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        ISet GetObjectsRelatedToObject([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject anObject);

        /// <summary>
        /// GetRelationshipsForObject returns an IEnumRelationship of links, whereas
        /// GetObjectsRelatedToObject returns an ISet of the objects at the other end.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        IEnumRelationship GetRelationshipsForObject([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject anObject);

        /// <summary>
        /// DeleteRelationshipsForObject returns nothing, so a failure shows up only as an exception
        /// from the failing HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteRelationshipsForObject([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IObject anObject);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        ISet GetObjectsRelatedToObjectSet([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ISet anObjectSet);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        IEnumRelationship GetRelationshipsForObjectSet([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ISet anObjectSet);

        /// <summary>
        /// GetObjectsMatchingObjectSet is the one set-level query that returns
        /// IRelClassEnumRowPairs instead of a flat ISet or a relationship enumerator. Its Next call
        /// yields source and target rows together.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        IRelClassEnumRowPairs GetObjectsMatchingObjectSet([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ISet pSrcObjectSet);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteRelationshipsForObjectSet([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ISet anObjectSet);

        /// <summary>
        /// RelationshipRules returns an IEnumRule and has no setter. Through this interface the
        /// rules are changed only by AddRelationshipRule and DeleteRelationshipRule.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610678296)]
        IEnumRule RelationshipRules {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// AddRelationshipRule and DeleteRelationshipRule each pass one IRule interface pointer in
        /// and return nothing. A rejected rule is therefore reported only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddRelationshipRule([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IRule Rule);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteRelationshipRule([global::System.Runtime.InteropServices.In(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IRule Rule);
    }
}
