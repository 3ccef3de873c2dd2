/*
 * Lists the audio input devices that ScreenRecorderLib reports and checks whether a given device
 * id is still among them. Both methods run synchronously and wrap their results in completed
 * tasks. The returned list always begins with a no-device entry.
 */
using Mitalia.Contracts.Services;
using Mitalia.Models;
using ScreenRecorderLib;

namespace Mitalia.Services;

public class AudioDeviceService : IAudioDeviceService
{
    public Task<IReadOnlyList<AudioDeviceInfo>> GetMicrophonesAsync()
    {
        var list = new List<AudioDeviceInfo>();
        // The no-device entry is added before enumeration, so the list is never empty even when
        // enumeration throws.
        list.Add(AudioDeviceInfo.NoDevice);

        try
        {
            var devices = Recorder.GetSystemAudioDevices(AudioDeviceSource.InputDevices);
            foreach (var device in devices)
            {
                list.Add(new AudioDeviceInfo
                {
                    Id = device.DeviceName,
                    Name = device.FriendlyName,
                    IsNoDevice = false,
                });
            }
        }
        catch (Exception)
        {
        }

        return Task.FromResult((IReadOnlyList<AudioDeviceInfo>)list);
    }

    public Task<bool> IsDeviceAvailableAsync(string deviceId)
    {
        // A null or empty id is reported as available without querying any devices.
        if (string.IsNullOrEmpty(deviceId))
            return Task.FromResult(true);

        try
        {
            var devices = Recorder.GetSystemAudioDevices(AudioDeviceSource.InputDevices);
            return Task.FromResult(devices.Any(d => d.DeviceName == deviceId));
        }
        catch
        {
            // A failed enumeration is reported as unavailable.
            return Task.FromResult(false);
        }
    }
}
