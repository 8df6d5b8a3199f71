/*
 * Declares a COM rule interface with a category, help text, an identifier and a read-only rule
 * type, all called through the vtable in declaration order.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("236F4DE4-4761-11D2-9932-0000F80372B4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IRule
    {
        [DispId(0x60010000)]
        int Category { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In()] set; }

        /// <summary>
        /// The help text crosses the interop boundary as a BSTR in both directions.
        /// </summary>
        [DispId(0x60010002)]
        string Helpstring { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// FHidden hides both ID accessors in the type library, but they still occupy vtable slots
        /// and must stay in place.
        /// </summary>
        [DispId(0x60010004)]
        int ID { [MethodImplAttribute(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In()] set; }

        /// <summary>
        /// ComAliasName records that this enum corresponds to the type library alias esriRuleType.
        /// Type has no setter, so the rule type can only be read here.
        /// </summary>
        [DispId(0x60010006)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriRuleType")]
        esriRuleType Type { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriRuleType")] get; }
    }
}
