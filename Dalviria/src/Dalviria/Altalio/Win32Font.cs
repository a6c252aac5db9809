/*
 * Declares managed mirrors of the Win32 LOGFONT and NEWTEXTMETRIC structures so that font
 * enumeration callbacks can read them from native memory. Sequential layout keeps the fields in
 * declared order, and CharSet.Auto marshals text as Unicode on Windows NT, so lfFaceName and the
 * char fields of NewTextMetric use two-byte characters. Field order, types and widths must match
 * the Win32 definitions exactly; adding, removing or reordering a field shifts every later field.
 */
using System.Runtime.InteropServices;

namespace Dalviria.Altalio
{
    /// <summary>
    /// Win32 LOGFONT: the logical font that EnumLogFont carries to FontEnumProc.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct LogFont
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        /// <summary>
        /// The face name is marshalled inline as a 32-character buffer that includes the
        /// terminating null, so names of up to 31 characters fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;
    }

    /// <summary>
    /// Win32 NEWTEXTMETRIC: the physical font metrics passed to FontEnumProc.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct NewTextMetric
    {
        public int tmHeight;
        public int tmAscent;
        public int tmDescent;
        public int tmInternalLeading;
        public int tmExternalLeading;
        public int tmAveCharWidth;
        public int tmMaxCharWidth;
        public int tmWeight;
        public int tmOverhang;
        public int tmDigitizedAspectX;
        public int tmDigitizedAspectY;
        public char tmFirstChar;
        public char tmLastChar;
        public char tmDefaultChar;
        public char tmBreakChar;
        public byte tmItalic;
        public byte tmUnderlined;
        public byte tmStruckOut;
        public byte tmPitchAndFamily;
        public byte tmCharSet;
        /// <summary>
        /// The four ntm fields follow the TEXTMETRIC part and must stay after tmCharSet.
        /// </summary>
        public uint ntmFlags;
        public uint ntmSizeEM;
        public uint ntmCellHeight;
        public uint ntmAvgWidth;
    }
}
