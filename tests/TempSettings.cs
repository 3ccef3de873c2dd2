using Mitalia.Services;

namespace Mitalia.Tests;

/// <summary>
/// A test's own settings folder, removed afterwards; OpenSettings reads it as the app would at a
/// start.
/// </summary>
public abstract class TempSettings : IDisposable
{
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "mitalia-tests-" + Guid.NewGuid().ToString("N"));

    public virtual void Dispose()
    {
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }
    }

    protected LocalSettingsService OpenSettings()
    {
        var settings = new LocalSettingsService(new FileService(), folder);
        settings.Initialize();
        return settings;
    }
}
