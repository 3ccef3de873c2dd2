using System.Runtime.InteropServices;

namespace Mitalia.Utils.Prerequisites;

/// <summary>
/// Checks if Windows Media Foundation is available on the system.
/// Required for screen recording functionality (ScreenRecorderLib).
/// </summary>
internal static class MediaFoundationChecker
{
    /// <summary>
    /// Every library must load. The first failure ends the check.
    /// </summary>
    private static readonly string[] RequiredDlls = { "mfplat.dll", "mf.dll" };

    /// <summary>
    /// Null until the first call. After that the answer stays fixed for the process, even if the
    /// components are installed later. This is not synchronized, so concurrent first calls may each
    /// run the check, with the same result.
    /// </summary>
    private static bool? _cachedResult;

    /// <summary>
    /// Checks if Media Foundation is available by attempting to load core DLLs.
    /// Result is cached after first check.
    /// </summary>
    public static bool IsAvailable()
    {
        if (_cachedResult.HasValue)
            return _cachedResult.Value;

        _cachedResult = CheckAvailability();
        return _cachedResult.Value;
    }

    /// <summary>
    /// Gets the official Microsoft URL for downloading Media Feature Pack.
    /// </summary>
    public static string GetMediaFeaturePackUrl()
    {
        return "https://support.microsoft.com/en-us/topic/media-feature-pack-list-for-windows-n-editions-c1c6fffa-d052-8338-7a79-a4bb980a700a";
    }

    /// <summary>
    /// Checks whether the required Media Foundation DLLs can be loaded by their short name.
    /// </summary>
    private static bool CheckAvailability()
    {
        // With an empty list this would report available.
        foreach (var dll in RequiredDlls)
        {
            if (!TryLoadDll(dll))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Attempts to load a DLL by name using the OS loader (no full path), then immediately releases it.
    /// </summary>
    private static bool TryLoadDll(string libraryName)
    {
        IntPtr handle;
        try
        {
            // TryLoad returns true if the library can be loaded by the OS (via normal search paths / known locations).
            if (!NativeLibrary.TryLoad(libraryName, out handle))
                return false;
        }
        catch
        {
            // Any exception means we cannot rely on MF being present/loadable.
            return false;
        }

        // Freeing only avoids keeping the library loaded. A failed free doesn't change the answer.
        try
        {
            if (handle != IntPtr.Zero)
                NativeLibrary.Free(handle);
        }
        catch
        {
            // Swallow free exceptions; presence/load is what matters here.
        }

        return true;
    }
}
