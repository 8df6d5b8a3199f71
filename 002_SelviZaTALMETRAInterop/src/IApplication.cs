/*
 * Exposes a running application's top-level object to managed code as a dual COM interface, so
 * each member can be reached through its vtable slot and also by dispatch ID through late binding.
 * Document, StatusBar, Templates and CurrentTool return further interfaces into the same object
 * model. The methods open, save and print documents, drive dialogs and extensions, and shut the
 * application down. The runtime implements every member by forwarding to the COM object, and a
 * failing result from that object is raised as an exception.
 */
namespace SelviZa.TALMETRA.Interop {
    /// <summary>
    /// TypeLibType 4160 combines the dispatchable and dual flags (4096 + 64). With no InterfaceType
    /// attribute the interface is treated as dual, so the member order below must match the COM
    /// vtable and each DispId must match the server's dispatch table.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("8E52B9A5-307B-11D2-94C9-080009EEBECB")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IApplication {
        /// <summary>
        /// Read-only. The marshaller copies the BSTR returned by the server into a managed string
        /// and frees the original.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        string Name {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get ;
        }
        /// <summary>
        /// Returns the current document through a runtime-callable wrapper. Holding that wrapper
        /// keeps the COM object alive until the wrapper is released or collected.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743809)]
        SelviZa.TALMETRA.Interop.IDocument Document {
            [System.Runtime.InteropServices.DispId(1610743809)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get ;
        }
        [System.Runtime.InteropServices.DispId(1610743810)]
        SelviZa.TALMETRA.Interop.IStatusBar StatusBar {
            [System.Runtime.InteropServices.DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get ;
        }
        /// <summary>
        /// dialogID picks the dialog, and bShow travels both ways as a VARIANT, since
        /// UnmanagedType.Struct on object means VARIANT. Because bShow is Optional and typed
        /// object, a C# caller may omit it and Type.Missing is sent. The result is also a VARIANT,
        /// so its managed type depends on what the server puts there and must be checked before
        /// casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ShowDialog([System.Runtime.InteropServices.In()] int dialogID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object bShow) ;
        /// <summary>
        /// Takes the same dialogID as ShowDialog and returns a bool, which marshals by default as a
        /// COM VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsDialogVisible([System.Runtime.InteropServices.In()] int dialogID) ;
        /// <summary>
        /// Read-write. Assigning passes an ICommandItem pointer to the server, and reading returns
        /// the item the server currently holds.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        SelviZa.TALMETRA.Interop.ICommandItem CurrentTool {
            [System.Runtime.InteropServices.DispId(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get ;
            [System.Runtime.InteropServices.DispId(1610743813)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }
        /// <summary>
        /// Typed only as object because it is marshalled as a raw IDispatch. Its members can be
        /// reached only through late binding, such as dynamic or reflection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743815)]
        object VBE {
            [System.Runtime.InteropServices.DispId(1610743815)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get ;
        }
        /// <summary>
        /// Both parameters are Optional with no default value given, so a C# call that omits them
        /// sends false and a null string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void NewDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] bool selectTemplate, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string templatePath) ;
        /// <summary>
        /// Path is Optional and goes to the server as a null BSTR when it is left out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743817)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OpenDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path) ;
        /// <summary>
        /// saveAsPath is Optional and is sent as null when it is omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743818)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveAsPath) ;
        /// <summary>
        /// Both arguments are Optional: an omitted saveAsPath arrives as null and an omitted
        /// saveAsCopy as false.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743819)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveAsDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveAsPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] bool saveAsCopy) ;
        [System.Runtime.InteropServices.DispId(1610743820)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PrintPreview() ;
        [System.Runtime.InteropServices.DispId(1610743821)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PrintDocument() ;
        /// <summary>
        /// Password is required and is sent as a BSTR. custFilter is an Optional interface pointer
        /// that is sent as null when left out. UnlockCustomization takes a password of the same
        /// form.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743822)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LockCustomization([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.ICustomizationFilter custFilter) ;
        [System.Runtime.InteropServices.DispId(1610743823)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnlockCustomization([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password) ;
        [System.Runtime.InteropServices.DispId(1610743824)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RefreshWindow() ;
        /// <summary>
        /// Read-only. Each read fetches the ITemplates reference from the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743825)]
        SelviZa.TALMETRA.Interop.ITemplates Templates {
            [System.Runtime.InteropServices.DispId(1610743825)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get ;
        }
        /// <summary>
        /// The OLE_HANDLE alias marks this value as a window handle. It comes back as a 32-bit int
        /// and must be wrapped, for example new IntPtr(app.hWnd), wherever an IntPtr handle is
        /// expected.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743826)]
        [System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")]
        int hWnd {
            [System.Runtime.InteropServices.DispId(1610743826)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_HANDLE")]
            get ;
        }
        /// <summary>
        /// Looks up an extension by its name string and returns an IExtension wrapper. A failing
        /// HRESULT from the server surfaces as an exception, so callers handle both that case and a
        /// null result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743827)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelviZa.TALMETRA.Interop.IExtension FindExtensionByName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string extensionName) ;
        /// <summary>
        /// The same lookup keyed by an IUID object instead of a string. The identifier travels as
        /// an interface pointer, so the caller must build an IUID instance first.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743828)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelviZa.TALMETRA.Interop.IExtension FindExtensionByCLSID([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IUID ExtensionCLSID) ;
        /// <summary>
        /// Takes no arguments and returns nothing. A failure is raised as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743829)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Shutdown() ;
        /// <summary>
        /// Both accessors carry the same DispId, so late-bound and early-bound callers reach the
        /// same getter and setter pair. The value marshals as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743830)]
        bool Visible {
            [System.Runtime.InteropServices.DispId(1610743830)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [System.Runtime.InteropServices.DispId(1610743830)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set ;
        }
        /// <summary>
        /// Read and written as a BSTR. The getter returns a managed copy, so changing the caption
        /// requires assigning a new string through the setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743832)]
        string Caption {
            [System.Runtime.InteropServices.DispId(1610743832)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get ;
            [System.Runtime.InteropServices.DispId(1610743832)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set ;
        }
    }
}
