using System.Runtime.InteropServices;

namespace Microsoft.Windows.Foundation.UndockedRegFreeWinRTCS
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Does nothing itself; calling it makes the runtime load Microsoft.WindowsAppRuntime.dll,
        /// which sets up activation of the Windows App SDK's types for this unpackaged app.
        /// </summary>
        [DllImport("Microsoft.WindowsAppRuntime.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        internal static extern int WindowsAppRuntime_EnsureIsLoaded();
    }
}
