/*
 * Declares managed views of native COM interfaces so .NET code can call objects that draw borders,
 * hold a cache policy, return a calculator result, describe a camera geometry model, expose a
 * table schema, run ISODATA classification, clone themselves, carry a colour, or raise a colour
 * control's input event. No member has a body. Each interface is marked ComImport, so the runtime
 * forwards every call to the native object after a QueryInterface with the interface's Guid, and
 * turns failing HRESULTs into exceptions. All interfaces except IColorCtlEvents are
 * IUnknown-based, so calls go through vtable slots in declaration order. IColorCtlEvents is called
 * through IDispatch by DispId, and the delegate at the end matches its single event method.
 */
namespace SelviZa.TALMETRA.Interop
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security;

  /// <summary>
  /// ComImport plus the Guid make a cast of a native object to IBorder perform QueryInterface with
  /// this IID, so changing the Guid makes such casts fail. InterfaceType 1 means IUnknown-based:
  /// members map to vtable slots in the order written, and reordering, inserting or removing a
  /// member shifts every later call onto the wrong native function. The DispIds on this kind of
  /// interface are metadata only and are not used to dispatch managed calls.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.GuidAttribute("E4240307-DD41-11D2-B868-00600802E603")]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
  public interface IBorder
  {
    /// <summary>
    /// The getter and setter take two consecutive vtable slots, in that order. The string crosses
    /// as a BSTR, allocated and freed by the marshaller on each call. Across this file the DispIds
    /// advance by one per accessor or method in declaration order: Name has two accessors from
    /// 1610678272, so Gap starts at 1610678274.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    string Name
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// A plain double is passed by value with no marshalling attribute. What units or range the gap
    /// has is decided by the native object, not by this declaration.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    double Gap
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// All three arguments are in-only interface pointers and the method returns nothing. Any
    /// bounds it computes can only reach the caller through changes the native side makes to the
    /// IEnvelope object passed as Bounds, so the caller must supply a live envelope rather than
    /// null.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void QueryBounds([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IDisplay Display, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IGeometry Geometry, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IEnvelope Bounds);

    /// <summary>
    /// Unlike QueryBounds, the result comes back as a new interface pointer: the native [out,
    /// retval] slot becomes the C# return value. A failing HRESULT surfaces as an exception instead
    /// of a null return.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    IGeometry GetGeometry([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IDisplay Display, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IGeometry Shape);

    /// <summary>
    /// Takes the same display-and-geometry pair as QueryBounds. Because it sits third in the vtable
    /// after QueryBounds and GetGeometry, its position must be kept if members are added.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Draw([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IDisplay Display, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IGeometry Geometry);
  }

  /// <summary>
  /// Exposes a single interface-pointer property, so the interface has exactly two vtable slots
  /// after IUnknown: the getter, then the setter. No TypeLibType flags are applied here, unlike
  /// most other interfaces in the file.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.GuidAttribute("217624EC-D54E-403B-A29B-0DD9318E04F2")]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
  public interface ICacheController
  {
    /// <summary>
    /// LRUCachePolicy is marshalled as an interface pointer in both directions. The getter's result
    /// therefore wraps whatever object the native side holds, not a managed copy.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    LRUCachePolicy CachePolicy
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }
  }

  /// <summary>
  /// An IUnknown-based interface whose only member carries an explicit DispId of 1. As with the
  /// others, calls from managed code still go through the vtable rather than through that id.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.GuidAttribute("4B47245C-9ED1-4692-B18D-C61E5E5F332D")]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(64)))]
  public interface ICalculatorResult
  {
    /// <summary>
    /// The value crosses as a VARIANT, so its runtime type can be any VARIANT-compatible value: a
    /// number, a string, an array, an interface and so on. Callers must check or cast the object
    /// they get back. DispId 1 is repeated on both accessors as well as on the property.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    object EvalRes
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [global::System.Runtime.InteropServices.DispIdAttribute(1)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [global::System.Runtime.InteropServices.DispIdAttribute(1)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }
  }

  /// <summary>
  /// Gathers a camera model's interior and exterior orientation state as paired properties. Many
  /// values are typed object and cross as VARIANTs, so their shapes are set only by the native
  /// object. The Has… flags sit beside the values they qualify. Vtable order covers every accessor
  /// listed, down to the explicit get_ and set_ methods at the end.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.GuidAttribute("65771454-FB44-4320-BD25-F3B03C3894ED")]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
  public interface ICameraGeometryModelEx
  {
    /// <summary>
    /// The property is named after its own type, which C# allows. The interface pointer is
    /// marshalled both ways, so the getter returns a wrapper around the native camera object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    Camera Camera
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// The bool sits between Camera and the VARIANT-typed interior data. This declaration does not
    /// tie it to InteriorParameters; any link between the two is kept by the native object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    bool InteriorSolved
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Forward and inverse image/focal-plane values come as two separate VARIANT properties.
    /// Setting one does nothing in this declaration to update the other.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678276)]
    object ImageToFocalPlane
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678278)]
    object FocalPlaneToImage
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// Pairs with HasAdditionalParameters further down. Each is a separate property with its own
    /// vtable slots, so setting one does not set the other from the managed side.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678280)]
    IAdditionalParameterModel AdditionalParameters
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// Passed as a VARIANT, so the array layout or object type expected on set is whatever the
    /// native object accepts. A value it rejects comes back as a COMException from the setter.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678282)]
    object InteriorParameters
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// The enum crosses by value as its underlying integer. A value outside the enum's named
    /// members is not rejected on the managed side.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678284)]
    PdoRotationSystem RotationSystem
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678286)]
    bool HasAtmosphericDistortion
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Paired with HasLensDistortions. The VARIANT value and the flag are independent properties,
    /// so a caller changing one must decide separately whether to update the other.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678288)]
    object LensDistortions
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678290)]
    PdoFiducialAxis FiducialOrientation
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Cross-checking with FiducialOrientation, like any other rule linking the two, is left to the
    /// native object. This side only converts the value to and from a VARIANT.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678292)]
    object MeasuredFiducials
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678294)]
    object ExteriorParameters
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// A plain double by value; no range is enforced on the managed side.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678296)]
    double MeanZ
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Write-only: only a setter is declared, so the property takes one vtable slot and managed
    /// code cannot read it back. The DispId step shows this: GeometryStatus is 1610678298, and the
    /// next property follows at 1610678299 instead of 1610678300.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678298)]
    PdoSolutionStatus GeometryStatus
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Another write-only VARIANT property with a single slot, which is why HasLocalReference
    /// follows at the next DispId, 1610678300.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678299)]
    object ImageAccuracyMeasures
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// Flags whether LocalReference is meaningful. The two are kept as separate accessors, with the
    /// flag first in vtable order.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678300)]
    bool HasLocalReference
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678302)]
    object LocalReference
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678304)]
    bool HasLensDistortions
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678306)]
    bool HasAdditionalParameters
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// The last ordinary property before the coordinate-system-keyed members. Any new plain
    /// property added after it would shift the indexer's and the explicit methods' slots.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678308)]
    bool UseRoughEarthCorrection
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// C# allows only one indexer per interface, so this parameterized property is written as an
    /// indexer and renamed through IndexerName. Its accessors then compile to
    /// get_LocalReferenceInCS and set_LocalReferenceInCS, matching the native names. Access reads
    /// as model[cs], with the coordinate system passed as an in-only interface pointer and the
    /// value as a VARIANT.
    /// </summary>
    [global::System.Runtime.CompilerServices.IndexerNameAttribute("LocalReferenceInCS")]
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678310)]
    object this[[global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ICoordinateSystem cs]
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// A second parameterized property cannot also be an indexer, so its getter is declared as an
    /// explicit method. SpecialName marks it as an accessor-named method. It must stay directly
    /// after the indexer accessors to keep its vtable slot.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    object get_ExteriorParametersInCS([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ICoordinateSystem cs);

    /// <summary>
    /// The matching setter puts the key first and the new VARIANT value last, as a property
    /// setter's implicit value would come, so a call reads set_ExteriorParametersInCS(cs, value).
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    void set_ExteriorParametersInCS([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ICoordinateSystem cs, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);
  }

  /// <summary>
  /// Describes a table-like class: field and index lookup and edits, object-id details, class ids
  /// and an extension object. Most members are getters only, so the schema can be changed through
  /// this interface only by the four add and delete methods.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
  [global::System.Runtime.InteropServices.GuidAttribute("1AFCDB32-AC09-11D2-8A1E-006097AFF44E")]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
  public interface IClass
  {
    /// <summary>
    /// The only member without a DispId, yet it still takes the first vtable slot. Fields follows
    /// at 1610678273, one past where FindField's id would fall. The int result comes from the
    /// native [out, retval] slot; what it holds when no field matches is decided by the native
    /// object.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int FindField([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);

    /// <summary>
    /// Read-only collection accessors. Each call returns an interface pointer wrapper to the native
    /// collection, so repeated calls may return different wrappers for the same object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678273)]
    IFields Fields
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    IIndexes Indexes
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// AddField and DeleteField, and likewise AddIndex and DeleteIndex below, take the object
    /// itself rather than a name or position. Failures such as a duplicate or a missing field
    /// arrive as exceptions translated from the HRESULT.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void AddField([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IField Field);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void DeleteField([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IField Field);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void AddIndex([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IIndex Index);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void DeleteIndex([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IIndex Index);

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678279)]
    bool HasOID
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Returned as a BSTR and converted to a managed string. How it relates to HasOID is left to
    /// the native object; this declaration links them only by order.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678280)]
    string OIDFieldName
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
      get;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678281)]
    IUID CLSID
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678282)]
    IUID EXTCLSID
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// Marshalled as a raw IUnknown, so the returned object has no declared interface. Callers must
    /// cast it to a specific COM interface, which triggers a QueryInterface that can fail.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678283)]
    object Extension
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
      get;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678284)]
    IPropertySet ExtensionProperties
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }
  }

  /// <summary>
  /// Exposes tuning values and bracket calls for an iterative classification run. This declaration
  /// enforces no call order; any required sequence of BeginIsodata, the per-iteration pair and
  /// EndIsodata is checked, if at all, by the native object.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.GuidAttribute("F8F556E4-F714-4120-BE3D-D7EE433B03AF")]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
  public interface IClassifyIsodata
  {
    /// <summary>
    /// Write-only, like MaxIterations and PixelCount: there is no getter, so the only managed
    /// record of the value is whatever the caller keeps itself. SampleFactor is the one tuning
    /// value here that can be read back.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    double ConvergenceThreshold
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678273)]
    int MaxIterations
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Has both accessors, hence two slots, which moves PixelCount to DispId 1610678276.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    int SampleFactor
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678276)]
    int PixelCount
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Takes no arguments and returns nothing, so any setup failure shows up only as an exception
    /// translated from the HRESULT.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void BeginIsodata();

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void EndIsodata();

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void BeginIsodataIteration();

    /// <summary>
    /// The bool is the native [out, retval] value. Whether true means "converged" or "continue" is
    /// not stated by this declaration, so callers looping on it must follow the native object's
    /// meaning.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    bool EndIsodataIteration();
  }

  /// <summary>
  /// IClone2 inherits IClone, but a ComImport interface gets no vtable slots from its base through
  /// C# inheritance. So the four IClone methods are declared again here, first and in order, to
  /// line up with the native layout. IsEqualLeftLongitude is the only new slot, and it must stay
  /// last.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
  [global::System.Runtime.InteropServices.GuidAttribute("75F37757-465C-43B1-AFE8-8A4FDCB02839")]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
  public interface IClone2 : IClone
  {
    /// <summary>
    /// Returns the copy as an IClone pointer, so callers must cast it to a more specific interface
    /// to use it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    IClone Clone();

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Assign([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IClone src);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    bool IsEqual([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IClone other);

    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    bool IsIdentical([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IClone other);

    /// <summary>
    /// Unlike the other comparison methods, it returns its answer through a ref bool rather than as
    /// a return value. The caller must pass an initialized variable, which the native object may
    /// overwrite. compareVCS is passed by value and widens the comparison according to the native
    /// object's rules.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void IsEqualLeftLongitude([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] IClone other, bool compareVCS, ref bool equal);
  }

  /// <summary>
  /// A colour exposed through several models. RGB and CMYK are separate properties over what this
  /// declaration does not say is shared state, so any consistency between them, and with the CIELAB
  /// pair, is kept by the native object.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.GuidAttribute("20CD40B0-8F3D-11D0-8590-0800091A2A72")]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(256)))]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(1)))]
  public interface IColor
  {
    /// <summary>
    /// ComAliasName records that the typelib declared this as stdole.OLE_COLOR. It does not change
    /// marshalling: the value still crosses as a 32-bit unsigned integer. The same applies to the
    /// accessors and to CMYK.
    /// </summary>
    [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678272)]
    uint RGB
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR"), global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678274)]
    uint CMYK
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [return: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR"), global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(1610678276)]
    bool UseWindowsDithering
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Three in-only doubles passed by value. No range checks happen on the managed side, so
    /// out-of-range components are accepted or rejected only by the native object.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetCIELAB([global::System.Runtime.InteropServices.InAttribute()] double l, [global::System.Runtime.InteropServices.InAttribute()] double a, [global::System.Runtime.InteropServices.InAttribute()] double b);

    /// <summary>
    /// Results come back through three out parameters rather than a return value, so each call must
    /// supply three variables for the native side to fill in.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetCIELAB(out double l, out double a, out double b);

    /// <summary>
    /// A single byte, so values are limited to 0–255 by the type alone. A larger managed value will
    /// not compile without a cast that truncates it.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678280)]
    byte Transparency
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// A flag independent of the numeric properties. Setting it does not clear RGB or CMYK from the
    /// managed side.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(1610678282)]
    bool NullColor
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      [param: global::System.Runtime.InteropServices.InAttribute()]
      set;
    }
  }

  /// <summary>
  /// InterfaceType 2 makes this a dispinterface: calls go through IDispatch::Invoke by DispId, not
  /// by vtable slot. Here the DispId on each member matters and declaration order does not. The
  /// TypeLibType value marks it as a dispatch-only interface.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute]
  [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
  [global::System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
  [global::System.Runtime.InteropServices.GuidAttribute("E8BAD663-06FC-4297-8EF6-FB6016223E6D")]
  public interface IColorCtlEvents
  {
    /// <summary>
    /// Invoked as DispId 1 with no arguments. A managed sink must answer that id, so changing the
    /// id breaks event delivery even if the name stays.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispIdAttribute(1)]
    void Input();
  }

  /// <summary>
  /// Its signature matches Input exactly: no parameters and void return, which is needed for a
  /// handler of that event to be bound. ComVisible false keeps the delegate type from being exposed
  /// to COM clients.
  /// </summary>
  [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IColorCtlEvents_InputEventHandler();
}
