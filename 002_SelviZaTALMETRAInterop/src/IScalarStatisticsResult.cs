/*
 * Declares a COM sink for computed statistics. Every property is write-only, so callers set the
 * minimum, maximum, mean, standard deviation, median and mode but cannot read them back through
 * this interface.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B2E1E649-0E25-4C4C-AFDC-583434B60B01")]
    [ComImport()]
    public interface IScalarStatisticsResult
    {
        [DispId(0x60010000)]
        double Minimum { [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In()] set; }
        [DispId(0x60010001)]
        double Maximum { [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In()] set; }
        [DispId(0x60010002)]
        double Mean { [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In()] set; }
        [DispId(0x60010003)]
        double StandardDeviation { [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In()] set; }
        [DispId(0x60010004)]
        double Median { [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In()] set; }
        /// <summary>
        /// Mode alone is an object marshaled as a VARIANT, so unlike the other values it is not
        /// fixed to a double.
        /// </summary>
        [DispId(0x60010005)]
        object Mode { [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.Struct)] set; }
    }
}
