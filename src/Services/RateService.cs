using Microsoft.UI.Dispatching;
using Mitalia.Contracts.Services;
using WinUIEx;

namespace Mitalia.Services;

/// <summary>
/// Shows RateWindow once, at the RUNS_BEFORE_ASKING-th run or later and at a later run than the
/// survey; that it was shown is kept under ASKED_KEY.
/// </summary>
public class RateService : IRateService
{
    private const string ASKED_KEY = "RateAsked";
    private const int RUNS_BEFORE_ASKING = 7;

    private readonly ILocalSettingsService _localSettings;

    public RateService(ILocalSettingsService localSettings)
    {
        _localSettings = localSettings;
    }

    /// <summary>
    /// surveyAskedRun is the run the survey was shown at, 0 while it never was; requiring a later
    /// run keeps the two prompts from opening together.
    /// </summary>
    public static bool ShouldAsk(int runCount, bool asked, int surveyAskedRun)
    {
        return !asked && surveyAskedRun > 0 && runCount > surveyAskedRun && runCount >= RUNS_BEFORE_ASKING;
    }

    /// <summary>
    /// Like SurveyService, it keeps the UI thread's queue from App's constructor and shows the
    /// window from it once the app has launched.
    /// </summary>
    public async Task InitializeAsync()
    {
        var dispatcherQueue = DispatcherQueue.GetForCurrentThread();
        var runCount = (await FirstRun.GetInstance()).GetRunCount();
        var asked = await _localSettings.ReadSettingAsync<bool>(ASKED_KEY);
        var surveyAskedRun = await _localSettings.ReadSettingAsync<int>(SurveyService.ASKED_RUN_KEY);
        if (!ShouldAsk(runCount, asked, surveyAskedRun))
            return;

        await _localSettings.SaveSettingAsync(ASKED_KEY, true);
        dispatcherQueue.TryEnqueue(() =>
        {
            var app = (App.Current as App)!;
            var window = new RateWindow();
            app.rateWindow = window;
            window.Closed += (_, _) => app.rateWindow = null;
            window.CenterOnScreen();
            window.Activate();
        });
    }
}
