/*
 * Persistence is checked by building each service anew over a reopened store, while the prompt
 * rules are pure static checks on run numbers.
 */
using Microsoft.UI.Xaml;
using Mitalia.Services;
using Xunit;

namespace Mitalia.Tests;

/// <summary>
/// Theme and auto-save choices kept across runs, and when the survey and rate prompts are shown.
/// </summary>
public class SettingsTests : TempSettings
{
    [Fact]
    public async Task ThemeChoiceIsReadBackAtTheNextStart()
    {
        // An empty store gives the Default theme until one is set.
        var fresh = new ThemeService(OpenSettings());
        fresh.InitTheme();
        Assert.Equal(ElementTheme.Default, fresh.Theme);

        await fresh.SetThemeAsync(ElementTheme.Dark);

        var reopened = new ThemeService(OpenSettings());
        reopened.InitTheme();
        Assert.Equal(ElementTheme.Dark, reopened.Theme);
    }

    [Fact]
    public async Task AutoSaveDefaultsToPicturesAndKeepsItsFolderWhenTurnedOff()
    {
        var fresh = new AutoSaveService(OpenSettings());
        await fresh.InitializeAsync();
        Assert.False(fresh.IsEnabled);
        // With nothing stored, the folder defaults to Mitalia under the user's Pictures folder.
        Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Mitalia"), fresh.SaveDirectory);

        var target = Path.Combine(folder, "shots");
        // Enabling creates the chosen folder at once.
        await fresh.EnableAsync(target);
        Assert.True(Directory.Exists(target));

        var enabled = new AutoSaveService(OpenSettings());
        await enabled.InitializeAsync();
        Assert.True(enabled.IsEnabled);
        Assert.Equal(target, enabled.SaveDirectory);

        // Disabling clears only the flag; the chosen folder is still read back.
        await enabled.DisableAsync();
        var disabled = new AutoSaveService(OpenSettings());
        await disabled.InitializeAsync();
        Assert.False(disabled.IsEnabled);
        Assert.Equal(target, disabled.SaveDirectory);
    }

    [Fact]
    public void SurveyIsAskedOnceFromTheThirdRun()
    {
        // An askedRun of 0 means not yet asked; once it records run 3, later runs such as 9 are
        // not asked again.
        Assert.False(SurveyService.ShouldAsk(runCount: 2, askedRun: 0));
        Assert.True(SurveyService.ShouldAsk(runCount: 3, askedRun: 0));
        Assert.False(SurveyService.ShouldAsk(runCount: 9, askedRun: 3));
    }

    [Fact]
    public void RatingIsAskedOnceFromTheSeventhRunAndAfterTheSurvey()
    {
        // Asks only from run 7, when not yet asked and when the survey was shown in an earlier
        // run.
        Assert.False(RateService.ShouldAsk(runCount: 6, asked: false, surveyAskedRun: 3));
        Assert.True(RateService.ShouldAsk(runCount: 7, asked: false, surveyAskedRun: 3));
        Assert.False(RateService.ShouldAsk(runCount: 8, asked: true, surveyAskedRun: 3));
        // Never before the survey, nor in the same run as it.
        Assert.False(RateService.ShouldAsk(runCount: 10, asked: false, surveyAskedRun: 0));
        Assert.False(RateService.ShouldAsk(runCount: 10, asked: false, surveyAskedRun: 10));
    }
}
