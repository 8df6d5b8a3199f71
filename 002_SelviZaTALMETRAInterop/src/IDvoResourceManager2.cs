/*
 * Declares a dual COM interface built around integer handles for symbols, icons, fonts and text. A
 * handle is written through an out parameter, then passed to setters and getters, and later to
 * DeleteSymbol or DeleteFont. The handle from CreateFontHandle is the one that the font setters,
 * CreateFont, SetFont and DeleteFont all take. File names and text cross the boundary as BSTRs.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("BC172604-2ABD-40F5-A4A5-C0D05815001D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDvoResourceManager2
    {
        [DispId(1)]
        void DeleteSymbol([In] int symbolHandle);
        [DispId(2)]
        void LoadIconFromBitmap([In, MarshalAs(UnmanagedType.BStr)] string FileName, out int pIconHandle);
        [DispId(3)]
        void LoadIconFromBitmapWithAlpha([In, MarshalAs(UnmanagedType.BStr)] string FileName, out int pIconHandle);
        [DispId(4)]
        void SetIconAlphaForColor([In] int IconHandle, [In] double alpha, [In] double red, [In] double green, [In] double blue);
        /// <summary>
        /// This method sits out of DispId order because declaration order sets the vtable slot,
        /// while the DispId sets only the IDispatch id. Moving it changes the slot of this method
        /// and of every method declared after it.
        /// </summary>
        [DispId(12)]
        void CreateFontHandle(out int pFontHandle);
        /// <summary>
        /// The font name is passed by reference as a BSTR, and [In] keeps any change from being
        /// copied back.
        /// </summary>
        [DispId(5)]
        void SetFontFace([In] int fontHandle, [In, MarshalAs(UnmanagedType.BStr)] ref string pFontname);
        /// <summary>
        /// Both sizes are passed by reference but marked [In], so they serve as inputs only.
        /// </summary>
        [DispId(6)]
        void SetFontSize([In] int fontHandle, [In] ref double pPointSize, [In] ref double pMapPixelSize);
        [DispId(7)]
        void SetFontWeight([In] int fontHandle, [In] ref short pWeight);
        [DispId(8)]
        void SetFontItalic([In] int fontHandle, [In] ref bool pIsItalic);
        [DispId(9)]
        void SetFontUnderline([In] int fontHandle, [In] ref bool pIsUnderline);
        [DispId(10)]
        void SetFontStrikeThrough([In] int fontHandle, [In] ref bool pIsStrikeThrough);
        [DispId(11)]
        void CreateFont([In] int fontHandle);
        [DispId(13)]
        void DeleteFont([In] int fontHandle);
        /// <summary>
        /// The string goes in as a BSTR, and a text handle comes back through pTextHandle.
        /// </summary>
        [DispId(14)]
        void CreateText([In, MarshalAs(UnmanagedType.BStr)] string str, out int pTextHandle);
        /// <summary>
        /// Colour components here are doubles, unlike the byte RGB values used by IDvoGLX2D3.
        /// </summary>
        [DispId(15)]
        void SetSymbolColor([In] double red, [In] double green, [In] double blue);
        [DispId(16)]
        void SetSymbolBackgroundColor([In] double red, [In] double green, [In] double blue);
        [DispId(17)]
        void SetSymbolBackgroundOpaque([In] bool isBackgroundOpaque);
        [DispId(18)]
        void SetFont([In] ref int pFontHandle);
        [DispId(19)]
        void GetSpaceCharacterWidth(out int pSpaceCharacterWidth);
        [DispId(20)]
        void SetIconOrigin([In] int IconHandle, [In] double xOrigin, [In] double yOrigin);
        [DispId(21)]
        void SetFontRotation([In] int fontHandle, [In] ref short pRotation);
        [DispId(22)]
        void GetFontRotation([In] int fontHandle, out short pRotation);
        /// <summary>
        /// Both justification enums are passed by reference with [In]. GetFontJustification returns
        /// them through out parameters instead.
        /// </summary>
        [DispId(23)]
        void SetFontJustification([In] int fontHandle, [In] ref HorzJustification pHorz, [In] ref VertJustification pVert);
        [DispId(24)]
        void GetFontJustification([In] int fontHandle, out HorzJustification pHorz, out VertJustification pVert);
        [DispId(25)]
        void SetFontJustificationOffset([In] int fontHandle, [In] short newHorz, [In] short newVert);
        [DispId(26)]
        void GetFontJustificationOffset([In] int fontHandle, out short pHorz, out short pVert);
        [DispId(27)]
        void SetSymbolBackgroundAlpha([In] double alpha);
    }
}
