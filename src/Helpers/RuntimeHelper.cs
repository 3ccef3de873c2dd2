using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Mitalia.Helpers;

public static class RuntimeHelper
{
    private const int APPMODEL_ERROR_NO_PACKAGE = 15700;

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern int GetCurrentPackageFullName(ref int packageFullNameLength, StringBuilder? packageFullName);

    /// <summary>
    /// True when the process runs with package identity (installed as MSIX). The app is built
    /// unpackaged, so this is false unless it was packaged afterwards.
    /// </summary>
    public static bool IsMSIX
    {
        get
        {
            var length = 0;
            return GetCurrentPackageFullName(ref length, null) != APPMODEL_ERROR_NO_PACKAGE;
        }
    }

    /// <summary>
    /// The app's version as major.minor.build.revision, from the package when packaged, else from
    /// the assembly.
    /// </summary>
    public static string GetVersion()
    {
        Version version;
        if (IsMSIX)
        {
            var packageVersion = Windows.ApplicationModel.Package.Current.Id.Version;
            version = new Version(packageVersion.Major, packageVersion.Minor, packageVersion.Build, packageVersion.Revision);
        }
        else
        {
            version = Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0, 0);
        }

        return $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
    }
}
