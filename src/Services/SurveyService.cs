using Microsoft.UI.Dispatching;
using Mitalia.Contracts.Services;
using WinUIEx;

namespace Mitalia.Services;

/// <summary>
/// Shows SurveyWindow once, at the RUNS_BEFORE_ASKING-th run or later. The run it was shown at is
/// kept under ASKED_RUN_KEY, which RateService reads too.
/// </summary>
public class SurveyService : ISurveyService
{
    public const string ASKED_RUN_KEY = "SurveyAskedRun";
    private const int RUNS_BEFORE_ASKING = 3;

    private readonly ILocalSettingsService _localSettings;

    public SurveyService(ILocalSettingsService localSettings)
    {
        _localSettings = localSettings;
    }

    /// <summary>
    /// askedRun is 0 while the survey has never been shown.
    /// </summary>
    public static bool ShouldAsk(int runCount, int askedRun)
    {
        return askedRun == 0 && runCount >= RUNS_BEFORE_ASKING;
    }

    /// <summary>
    /// It runs in App's constructor, on the UI thread, so that thread's queue is kept; the window is
    /// shown from it once the app has launched.
    /// </summary>
    public async Task InitializeAsync()
    {
        var dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        var runCount = (await FirstRun.GetInstance()).GetRunCount();
        if (!ShouldAsk(runCount, await _localSettings.ReadSettingAsync<int>(ASKED_RUN_KEY)))
            return;

        // Stored when shown, whether or not the user answers, so it is asked once.
        await _localSettings.SaveSettingAsync(ASKED_RUN_KEY, runCount);
        dispatcherQueue.TryEnqueue(() =>
        {
            var app = (App.Current as App)!;
            var window = new SurveyWindow();
            app.surveyWindow = window;
            window.Closed += (_, _) => app.surveyWindow = null;
            window.CenterOnScreen();
            window.Activate();
        });
    }
}
