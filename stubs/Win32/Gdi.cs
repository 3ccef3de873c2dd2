// Stand-in for the Windows.Win32.Graphics.Gdi types that CsWin32 would generate (the generator is
// not used here): a small working replacement written from this project's calls in
// src/Utils/KeyCombination/ScreenshotCombination.cs, with only the fields that file reads, placed
// at their native offsets in a struct of the native size.
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>
/// The Unicode DEVMODE (220 bytes). Only dmSize, which Win32 needs set before a call, and the
/// display fields the app reads are named.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 220)]
public struct DEVMODEW
{
    [FieldOffset(68)]
    public ushort dmSize;

    /// <summary>
    /// Logical pixels per inch of the display; 96 at 100% scaling.
    /// </summary>
    [FieldOffset(166)]
    public ushort dmLogPixels;

    [FieldOffset(172)]
    public uint dmPelsWidth;

    [FieldOffset(176)]
    public uint dmPelsHeight;
}

/// <summary>
/// Which mode EnumDisplaySettings reads besides a numbered one.
/// </summary>
public enum ENUM_DISPLAY_SETTINGS_MODE : uint
{
    ENUM_CURRENT_SETTINGS = 0xFFFFFFFF,
}
