/*
 * Reads and clears the per-user registry flag that lets the Print Screen key open screen snipping.
 * Reading is gated on a Windows build check, while writing is not.
 */
using System.Runtime.Versioning;
using Microsoft.Win32;

namespace Mitalia.Utils
{
    public static class PrintScreenBinding
    {
        private const string KeyPath = @"Control Panel\Keyboard";
        private const string ValueName = "PrintScreenKeyForSnippingEnabled";

        public static bool IsSupported
        {
            get
            {
                // Windows 11 only (build 22000+)
                return Environment.OSVersion.Version.Build >= 22000;
            }
        }

        public static bool IsSnippingToolBound()
        {
            if (!IsSupported)
                return false;

            try
            {
                using var key = Registry.CurrentUser.OpenSubKey(KeyPath);
                var value = key?.GetValue(ValueName);
                // A missing key or value gives null and counts as bound. Only a stored integer 0
                // counts as released, so a DWORD 1 or a string "0" returns true.
                return value is null or not 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool ReleaseFromSnippingTool()
        {
            try
            {
                // The second argument opens the key writable, and CreateSubKey creates the key if
                // it is absent; IsSupported is not checked before writing.
                using var key = Registry.CurrentUser.CreateSubKey(KeyPath, true);
                key!.SetValue(ValueName, 0, RegistryValueKind.DWord);
                return true;
            }
            catch (Exception)
            {
                // Any registry failure, such as denied access, is reported as false rather than
                // thrown.
                return false;
            }
        }
    }
}
