/*
 * Checks whether this process can load the C++ runtime DLLs listed in RequiredDlls. GetMissingDlls
 * tries each name and collects those that fail. ThrowIfMissing turns any failure into an
 * InvalidOperationException, and its message does not name the DLLs. GetRecommendedRedistUrl picks
 * the redistributable installer link for the process architecture and uses the x64 one for any
 * other architecture.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mitalia.Utils.Prerequisites;

internal static class VcRuntimeChecker
{
    private static readonly string[] RequiredDlls =
    {
        "vcruntime140.dll",
        "vcruntime140_1.dll",
        "msvcp140.dll"
    };

    public static IReadOnlyList<string> GetMissingDlls()
    {
        var missing = new List<string>();
        foreach (var dll in RequiredDlls)
        {
            if (!TryLoad(dll))
                missing.Add(dll);
        }
        return missing;
    }

    public static void ThrowIfMissing()
    {
        var missing = GetMissingDlls();
        if (missing.Count == 0)
            return;

        throw new InvalidOperationException(
            "Не найдены компоненты Microsoft Visual C++ Redistributable (2015–2022).");
    }

    public static string GetRecommendedRedistUrl()
    {
        // Официальный аккаунт Microsoft (не рекомендуется заменять на сторонние “сборки”).
        return RuntimeInformation.ProcessArchitecture switch
        {
            Architecture.X64 => "https://aka.ms/vs/17/release/vc_redist.x64.exe",
            Architecture.X86 => "https://aka.ms/vs/17/release/vc_redist.x86.exe",
            Architecture.Arm64 => "https://aka.ms/vs/17/release/vc_redist.arm64.exe",
            _ => "https://aka.ms/vs/17/release/vc_redist.x64.exe"
        };
    }

    /// <summary>
    /// Loads the library by name and frees the handle right away, so only the ability to load is
    /// tested. Any exception during loading counts as missing.
    /// </summary>
    private static bool TryLoad(string libraryName)
    {
        IntPtr handle;
        try
        {
            if (!NativeLibrary.TryLoad(libraryName, out handle))
                return false;
        }
        catch
        {
            return false;
        }

        try
        {
            if (handle != IntPtr.Zero)
                NativeLibrary.Free(handle);
        }
        catch
        {
            // ignore
        }

        return true;
    }
}
