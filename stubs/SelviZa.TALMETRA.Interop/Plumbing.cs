// Stand-in for the COM plumbing types of the host's type library (SelviZa.TALMETRA.Interop) that the
// type-library slices in 002 name but that no slice declares. Compiled into the 002 assembly.
global using IConnectionPoint = System.Runtime.InteropServices.ComTypes.IConnectionPoint;
global using tagSTATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace stdole
{
}

namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagBIND_OPTS2
    {
        public uint cbStruct;
        public uint grfFlags;
        public uint grfMode;
        public uint dwTickCountDeadline;
        public uint dwTrackFlags;
        public uint dwClassContext;
        public uint locale;
        public IntPtr pServerInfo;
    }

    [StructLayout(LayoutKind.Explicit, Pack = 4)]
    public struct __MIDL_IWinTypes_0001
    {
        [FieldOffset(0)]
        public int dwValue;
        [FieldOffset(0)]
        public IntPtr pwszName;
    }

    /// <summary>The type library's moniker: opaque to its callers, who hand it back to the project tools.</summary>
    public interface IMoniker
    {
    }

    /// <summary>The type library's moniker enumerator; callers read it one moniker at a time.</summary>
    public interface IEnumMoniker
    {
        void RemoteNext(uint celt, out IMoniker rgelt, out uint pceltFetched);
        void Skip(uint celt);
        void Reset();
        void Clone(out IEnumMoniker ppenum);
    }
}
