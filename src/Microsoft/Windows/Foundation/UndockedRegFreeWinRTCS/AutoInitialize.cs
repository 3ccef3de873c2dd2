using System.Runtime.CompilerServices;

namespace Microsoft.Windows.Foundation.UndockedRegFreeWinRTCS
{
    class AutoInitialize
    {
        /// <summary>
        /// The environment variable must be set before the native call, since loading the bootstrap
        /// depends on it.
        /// </summary>
        internal static void AccessWindowsAppSDK()
        {
            // ActivationEnvironment.cs reads this env var to find the exe base directory.
            // We set it here before P/Invoking so WindowsAppRuntime_EnsureIsLoaded()
            // can locate Microsoft.WindowsAppRuntime.Bootstrap.dll.
            Environment.SetEnvironmentVariable("MICROSOFT_WINDOWSAPPRUNTIME_BASE_DIRECTORY", AppContext.BaseDirectory);
            // This P/Invoke call is inserted after resolution of https://github.com/microsoft/WindowsAppSDK/issues/2877
            NativeMethods.WindowsAppRuntime_EnsureIsLoaded();
        }
    }
}
