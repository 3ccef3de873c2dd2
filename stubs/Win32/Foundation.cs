// Stand-in for the Windows.Win32.Foundation types that CsWin32 would generate (the generator is
// not used here): a small working replacement written from this project's calls in
// src/Utils/KeyCombination/ScreenshotCombination.cs, with only the members that file uses. Each is
// a one-field struct, so it crosses P/Invoke as its value.
namespace Windows.Win32.Foundation;

/// <summary>
/// A window handle.
/// </summary>
public readonly struct HWND
{
    public readonly nint Value;

    public HWND(nint value) => Value = value;

    public static implicit operator nint(HWND value) => value.Value;
}

/// <summary>
/// A window procedure's result.
/// </summary>
public readonly struct LRESULT
{
    public readonly nint Value;

    private LRESULT(nint value) => Value = value;

    public static explicit operator LRESULT(nint value) => new(value);
}

/// <summary>
/// A message's word parameter, passed through as received.
/// </summary>
public readonly struct WPARAM
{
    public readonly nuint Value;
}

/// <summary>
/// A message's long parameter, passed through as received.
/// </summary>
public readonly struct LPARAM
{
    public readonly nint Value;
}
