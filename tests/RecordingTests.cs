using Mitalia.Models;
using Mitalia.Services;
using Xunit;

namespace Mitalia.Tests;

/// <summary>
/// The recording's microphone list and its quality presets: the parts of recording that run
/// without the WinUI runtime.
/// </summary>
public class RecordingTests : TempSettings
{
    private VideoQualityService OpenQuality()
    {
        var quality = new VideoQualityService(OpenSettings());
        quality.InitializeAsync().Wait();
        return quality;
    }

    [Fact]
    public async Task MicrophoneListStartsWithNoDeviceAndAnUnlistedDeviceIsUnavailable()
    {
        var service = new AudioDeviceService();

        var microphones = await service.GetMicrophonesAsync();

        Assert.Same(AudioDeviceInfo.NoDevice, microphones[0]);
        Assert.True(microphones[0].IsNoDevice);
        // No chosen device is always available; a name the recorder does not list is not.
        Assert.True(await service.IsDeviceAvailableAsync(string.Empty));
        Assert.False(await service.IsDeviceAvailableAsync("Unplugged microphone"));
    }

    [Fact]
    public async Task ChosenQualityGivesItsFramerateAndBitrateAndIsStored()
    {
        await OpenQuality().SetQualityAsync("High");

        var reopened = OpenQuality();
        Assert.Equal("High", reopened.Quality);
        Assert.Equal(60, reopened.Framerate);
        Assert.Equal(10_000_000, reopened.Bitrate);
    }

    [Fact]
    public async Task UnknownQualityIsIgnoredAndMediumIsTheDefault()
    {
        var quality = OpenQuality();
        Assert.Equal("Medium", quality.Quality);
        Assert.Equal(new[] { "Low", "Medium", "High" }, quality.Qualities);

        await quality.SetQualityAsync("Ultra");

        Assert.Equal("Medium", OpenQuality().Quality);
        Assert.Equal(30, quality.Framerate);
    }
}
