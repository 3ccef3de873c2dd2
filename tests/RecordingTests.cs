using Mitalia.Models;
using Mitalia.Services;
using ScreenRecorderLib;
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
    public async Task MicrophoneListStartsWithNoDeviceThenTheRecorderDevices()
    {
        var service = new AudioDeviceService();
        var devices = Recorder.GetSystemAudioDevices(AudioDeviceSource.InputDevices);

        var microphones = await service.GetMicrophonesAsync();

        Assert.Same(AudioDeviceInfo.NoDevice, microphones[0]);
        Assert.True(microphones[0].IsNoDevice);
        Assert.Equal(devices.Select(d => d.DeviceName), microphones.Skip(1).Select(m => m.Id));
        // No chosen device is always available; a name the recorder does not list is not.
        Assert.True(await service.IsDeviceAvailableAsync(string.Empty));
        Assert.False(await service.IsDeviceAvailableAsync("Unplugged microphone"));
    }

    [Theory]
    [InlineData("Low", 15, 2_000_000)]
    [InlineData("Medium", 30, 5_000_000)]
    [InlineData("High", 60, 10_000_000)]
    public async Task EachQualityGivesItsFramerateAndBitrateAndIsStored(string name, int framerate, int bitrate)
    {
        await OpenQuality().SetQualityAsync(name);

        var reopened = OpenQuality();
        Assert.Equal(name, reopened.Quality);
        Assert.Equal(framerate, reopened.Framerate);
        Assert.Equal(bitrate, reopened.Bitrate);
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
