/*
 * Exercises core services against the temporary store that TempSettings supplies; each test writes
 * through one OpenSettings instance and checks through another, so a value counts as kept only if
 * it survives a reopen.
 */
using Mitalia.Services;
using Mitalia.Utils;
using Mitalia.Utils.KeyCombination;
using Xunit;

namespace Mitalia.Tests;

/// <summary>
/// Settings, run count, hotkey text, throttle, save history and video saving: the parts the app's
/// start and its settings rest on.
/// </summary>
public class CoreTests : TempSettings
{
    [Fact]
    public async Task SettingsPersistAndReadBackInANewInstance()
    {
        var settings = OpenSettings();
        await settings.SaveString("ScreenshotCombination", "Ctrl+Snapshot");
        await settings.SaveSettingAsync("CaptureCursorEnabled", true);
        await settings.DebouncedSaveSettingAsync("BrushSize", 7);

        var reopened = OpenSettings();
        Assert.Equal("Ctrl+Snapshot", reopened.ReadString("ScreenshotCombination"));
        Assert.True(await reopened.ReadSettingAsync<bool>("CaptureCursorEnabled"));
        Assert.Equal(7, await reopened.ReadSettingAsync<int>("BrushSize"));
        // An absent key reports false from HasKey and null from ReadString rather than throwing.
        Assert.False(reopened.HasKey("Missing"));
        Assert.Null(reopened.ReadString("Missing"));
    }

    [Fact]
    public async Task DebouncedSavesOfQuickChangesKeepTheLastValue()
    {
        var settings = OpenSettings();
        // Both debounced saves start before either is awaited; after both finish, the stored value
        // must be the later 9, not 3.
        var first = settings.DebouncedSaveSettingAsync("BrushSize", 3);
        var last = settings.DebouncedSaveSettingAsync("BrushSize", 9);
        await Task.WhenAll(first, last);

        Assert.Equal(9, await OpenSettings().ReadSettingAsync<int>("BrushSize"));
    }

    [Fact]
    public async Task FirstRunCountsEachRun()
    {
        // Each count uses a fresh settings instance, so the second call sees the run the first one
        // stored and reports a count of 2.
        var first = await FirstRun.CountRunAsync(OpenSettings());
        var second = await FirstRun.CountRunAsync(OpenSettings());

        Assert.True(first.IsFirstRunApp());
        Assert.Equal(2, second.GetRunCount());
        Assert.False(second.IsFirstRunApp());
    }

    /// <summary>
    /// From the expected values, Ctrl alone gives 0x2 and Ctrl+Shift gives 0x6, so Shift adds 0x4.
    /// A combination with no main key, such as plain Ctrl, falls back whole to Print with no
    /// modifiers.
    /// </summary>
    [Theory]
    [InlineData("Ctrl+Shift+A", "Ctrl+Shift+A", 0x6u)]
    [InlineData("Ctrl+PrtSc", "Ctrl+PrtSc", 0x2u)]
    [InlineData("Ctrl", "Print", 0x0u)]
    public void HotkeyTextParsesAndFormatsWithItsFallBack(string stored, string shown, uint modifiers)
    {
        var combination = KeyCombination.FromString(stored);

        Assert.Equal(shown, combination.ToString());
        Assert.Equal(modifiers, combination.ModifierKeysToUint());
    }

    [Fact]
    public void ThrottleDropsCallsWithinTheInterval()
    {
        var runs = 0;
        // With a one-minute interval, the second immediate call falls inside it and is dropped.
        var throttled = new ThrottleFunction(TimeSpan.FromMinutes(1)).Throttle(() => runs++);

        throttled();
        throttled();

        Assert.Equal(1, runs);
    }

    [Fact]
    public async Task SaveHistoryKeepsThreeNewestFirstAndPrunesMissingFolders()
    {
        var settings = OpenSettings();
        var dirs = Enumerable.Range(0, 4).Select(i => Directory.CreateDirectory(Path.Combine(folder, "d" + i)).FullName).ToList();
        var history = new SaveHistoryService(settings);
        await history.InitializeAsync();
        foreach (var dir in dirs)
        {
            history.AddPath(dir);
        }

        // Adding d0 to d3 keeps only the three newest, d3, d2 and d1; re-adding d2 moves it to the
        // front without a duplicate.
        history.AddPath(dirs[2]);
        Assert.Equal(new[] { dirs[2], dirs[3], dirs[1] }, history.GetPaths());

        // Once d3's folder is deleted, a reload drops it on InitializeAsync and does not bring
        // back d0.
        Directory.Delete(dirs[3]);
        var reloaded = new SaveHistoryService(settings);
        await reloaded.InitializeAsync();
        Assert.Equal(new[] { dirs[2], dirs[1] }, reloaded.GetPaths());
    }

    [Fact]
    public async Task VideoSavingEnablesDisablesAndDefaultsToVideosFolder()
    {
        var settings = OpenSettings();
        var service = new VideoSaveService(settings);
        await service.InitializeAsync();
        Assert.False(service.IsEnabled);
        Assert.EndsWith("Mitalia", service.SaveDirectory);

        var target = Path.Combine(folder, "videos");
        // EnableAsync reports success and creates the target folder; disabling afterwards keeps
        // that folder for the next load.
        Assert.True(await service.EnableAsync(target));
        Assert.True(Directory.Exists(target));
        await service.DisableAsync();

        var reloaded = new VideoSaveService(OpenSettings());
        await reloaded.InitializeAsync();
        Assert.False(reloaded.IsEnabled);
        Assert.Equal(target, reloaded.SaveDirectory);
    }
}
