using Mitalia.Contracts.Services;

namespace Mitalia;

/// <summary>
/// Counts the app's runs in local settings; the first GetInstance of a process counts this run.
/// </summary>
public class FirstRun
{
    private const string RUN_COUNT_KEY = "RunCount";

    private static Task<FirstRun>? instance;

    private readonly int runCount;

    private FirstRun(int runCount)
    {
        this.runCount = runCount;
    }

    public static Task<FirstRun> GetInstance()
    {
        return instance ??= CountRunAsync(App.GetService<ILocalSettingsService>());
    }

    internal static async Task<FirstRun> CountRunAsync(ILocalSettingsService localSettings)
    {
        var count = await localSettings.ReadSettingAsync<int>(RUN_COUNT_KEY) + 1;
        await localSettings.SaveSettingAsync(RUN_COUNT_KEY, count);
        return new FirstRun(count);
    }

    /// <summary>
    /// How many times the app has been started, this run included.
    /// </summary>
    public int GetRunCount() => runCount;

    public bool IsFirstRunApp() => runCount == 1;
}
