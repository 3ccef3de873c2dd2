/*
 * Loads and stores the video-recording settings (save folder, file-name format, whether the cursor
 * is recorded, and encoding profile) through the local settings service, which is fetched from App
 * at each use. InitializeAsync fills the properties from stored values or defaults. It then either
 * reloads the custom encoding profile from a JSON file in the app's local folder and saves it
 * again, or stores the named preset. The setters change a property and persist it under the same
 * key InitializeAsync reads. The custom-profile methods build a CustomEncodingProfile, from the
 * file or from VideoRecordingOptions, and save it together with EncodingProfile set to "Custom".
 */
using CommunityToolkit.WinUI.Extensions;
using Mitalia.Constants;
using Mitalia.Contracts.Services;
using Mitalia.Helpers;
using ScreenRecorderLib;
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Pickers;
using MediaEncodingProfile = ScreenRecorderLib.MediaEncodingProfile;

namespace Mitalia.Services;

public class VideoSaveService : IVideoSaveService
{

    /// <summary>
    /// The flag is set before the first await, so a second call returns at once even while the
    /// first is still waiting on the folder picker.
    /// </summary>
    bool init = false;
    public async Task InitializeAsync()
    {
        if (init) return;
        init = true;
        string? currentValue = App.GetService<ILocalSettingsService>().ReadSetting<string>("VideoSaveLocation");
        // The picker is shown only while no location is stored.
        currentValue ??= await GetDefaultPicturesFolderPathAsync();
        SaveLocationPath = currentValue;

        string? fileNameFormatValue = App.GetService<ILocalSettingsService>().ReadSetting<string>("VideoFileNameFormat");
        // Until InitializeAsync runs, FileNameFormat holds the initializer's "datetime";
        // afterwards a missing setting gives "mitalia_${datetime}".
        fileNameFormatValue ??= "mitalia_${datetime}";
        FileNameFormat = fileNameFormatValue;
        var includeCursor = App.GetService<ILocalSettingsService>().ReadSetting<bool>("VideoIncludeCursor");
        // A missing key counts as true, so the cursor is recorded until the user turns it off;
        // HasKey separates that case from a stored false.
        if (!App.GetService<ILocalSettingsService>().HasKey("VideoIncludeCursor")) includeCursor = true;
        IncludeCursor = includeCursor;
        var profileName = App.GetService<ILocalSettingsService>().ReadSetting<string>("EncodingProfile");
        if (profileName == default) profileName = "Standard Quality 1080p";
        // Stored names contain spaces, which are removed before parsing: "Standard Quality 1080p"
        // becomes StandardQuality1080p. A name matching no member makes Enum.Parse throw out of
        // InitializeAsync.
        MediaEncodingProfile profile = Enum.Parse<MediaEncodingProfile>(profileName.Replace(" ", ""));
        if (profile == MediaEncodingProfile.Custom)
        {
            CustomEncodingProfile customEncodingProfile = await LoadCustomEncodingProfileAsync();
            // The stored flag is replaced: only a container of "fMP4" gives true.
            customEncodingProfile.IsFragmented = customEncodingProfile.ContainerFormat == "fMP4";
            // Saving the loaded profile again also stores "Custom" under EncodingProfile.
            await SetCustomFormatAsync(
                customEncodingProfile.Extension,
                customEncodingProfile.ContainerFormat,
                customEncodingProfile.VideoSubType,
                customEncodingProfile.Width,
                customEncodingProfile.Height,
                customEncodingProfile.Bitrate,
                customEncodingProfile.FrameRate,
                customEncodingProfile.IsFragmented,
                customEncodingProfile.AudioSubType,
                customEncodingProfile.AudioBitrate,
                customEncodingProfile.AudioChannels,
                customEncodingProfile.AudioSampleRate);
        }
        else
        {
            // A preset is only stored here; nothing else is set from it.
            SetEncodingProfile(profile);
        }
    }

    public static async Task<CustomEncodingProfile> LoadCustomEncodingProfileAsync()
    {
        string customEncodingProfilePath = Path.Combine(ApplicationData.Current.LocalFolder.Path, $"{CustomEncodingProfile.FILE_NAME}.{UserDataPaths.JSON}");

        CustomEncodingProfile customEncodingProfile = await JsonHelper.ReadFromFile<CustomEncodingProfile>(customEncodingProfilePath);

        return customEncodingProfile;
    }

    /// <summary>
    /// Shows a folder picker that starts in Pictures and creates the app folder inside the chosen
    /// folder. When the picker is cancelled, the app folder in Pictures is used.
    /// </summary>
    static async Task<string> GetDefaultPicturesFolderPathAsync()
    {
        FolderPicker folderPicker = new()
        {
            SuggestedStartLocation = PickerLocationId.PicturesLibrary
        };
        // A desktop app's picker needs an owner window and at least one file type.
        WinRT.Interop.InitializeWithWindow.Initialize(folderPicker, GetActiveWindow());
        folderPicker.FileTypeFilter.Add("*");

        // The picker gives null when cancelled, and then nothing is stored.
        StorageFolder folder = await folderPicker.PickSingleFolderAsync();
        if (folder != null)
        {
            string path = PathHelper.Fixup(folder.Path);
            string folderName = App.GetService<IFileNameService>().AppFolderName;
            string appFolder = Path.Combine(path, folderName);
            if (!Directory.Exists(appFolder))
            {
                Directory.CreateDirectory(appFolder);
            }
            // When a "SaveLocation" value exists, it is stored as the video location instead of
            // the new app folder. The app folder is still created.
            string? currentValue = App.GetService<ILocalSettingsService>().ReadSetting<string>("SaveLocation");
            App.GetService<ILocalSettingsService>().SaveSetting("VideoSaveLocation", currentValue ?? appFolder);
        }
        // Returns whatever VideoSaveLocation now holds; with nothing stored, e.g. after a cancel
        // on first run, it is Pictures joined with AppFolderName.
        return App.GetService<ILocalSettingsService>().ReadSetting<string>("VideoSaveLocation") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), App.GetService<IFileNameService>().AppFolderName);
    }

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern IntPtr GetActiveWindow();

    public string SaveLocationPath
    {
        get; private set;
    } = "";

    public string FileNameFormat { get; private set; } = "datetime";
    public bool IncludeCursor { get; private set; } = true;

    /// <summary>
    /// The folder is neither checked nor created, and the result is always true.
    /// </summary>
    public bool SetSaveLocation(string location)
    {
        App.GetService<ILocalSettingsService>().SaveSetting("VideoSaveLocation", location);
        SaveLocationPath = location;
        return true;
    }

    public async Task SetCustomFormatAsync(
        string ext,
        string containerFormat,
        string videoSubtype,
        uint width,
        uint height,
        uint bitrate,
        uint framerate,
        bool isFragmented,
        string audioSubtype,
        uint audioBitrate,
        uint audioChannels,
        uint audioSampleRate)
    {
        // One call stores the whole profile under CustomEncodingProfile and "Custom" under
        // EncodingProfile, so the next InitializeAsync takes the custom branch.
        await App.GetService<ILocalSettingsService>().SaveSettingAsync(
            key: "CustomEncodingProfile",
            value: new CustomEncodingProfile()
            {
                Extension = ext,
                ContainerFormat = containerFormat,
                AudioBitrate = audioBitrate,
                AudioChannels = audioChannels,
                AudioSampleRate = audioSampleRate,
                AudioSubType = audioSubtype,
                Bitrate = bitrate,
                FrameRate = framerate,
                Height = height,
                Width = width,
                IsFragmented = isFragmented,
                VideoSubType = videoSubtype
            }, key2: "EncodingProfile", value2: "Custom");
    }

    public bool SetFileNameFormat(string format)
    {
        FileNameFormat = format;
        App.GetService<ILocalSettingsService>().SaveSetting("VideoFileNameFormat", format);
        return true;
    }

    public bool SetIncludeCursor(bool includeCursor)
    {
        IncludeCursor = includeCursor;
        App.GetService<ILocalSettingsService>().SaveSetting("VideoIncludeCursor", includeCursor);

        return true;
    }

    public void SetEncodingProfile(MediaEncodingProfile profile)
    {
        // Only persists the choice; no property of this class changes.
        App.GetService<ILocalSettingsService>().SaveSetting("EncodingProfile", profile);
    }

    public async Task ApplyCustomMediaEncodingProfileAsync()
    {
        CustomEncodingProfile customEncodingProfile = await VideoSaveService.LoadCustomEncodingProfileAsync();
        customEncodingProfile.IsFragmented = customEncodingProfile.ContainerFormat == "fMP4";

        // A container already set on VideoRecordingOptions is kept; otherwise the profile's
        // extension gets a leading dot, e.g. "mp4" becomes ".mp4".
        if (string.IsNullOrEmpty(VideoRecordingOptions.Container))
        {
            VideoRecordingOptions.Container = "." + customEncodingProfile.Extension;
        }

        await SetCustomFormatAsync(
            customEncodingProfile.Extension,
            customEncodingProfile.ContainerFormat,
            customEncodingProfile.VideoSubType,
            customEncodingProfile.Width,
            customEncodingProfile.Height,
            customEncodingProfile.Bitrate,
            customEncodingProfile.FrameRate,
            customEncodingProfile.IsFragmented,
            customEncodingProfile.AudioSubType,
            customEncodingProfile.AudioBitrate,
            customEncodingProfile.AudioChannels,
            customEncodingProfile.AudioSampleRate);
    }

    public async Task ApplyCustomRateControlModeAsync(string rateControlMode)
    {
        // Parsing ignores case. A name matching no mode throws before anything is saved.
        VideoRecordingOptions.EncoderOptions.RateControlMode = (VideoRateControlMode)Enum.Parse(typeof(VideoRateControlMode), rateControlMode, true);

        await App.GetService<ILocalSettingsService>().SaveSettingAsync(
            key: "CustomEncodingProfile",
            value: new CustomEncodingProfile()
            {
                Extension = VideoRecordingOptions.Container[1..],
                ContainerFormat = VideoRecordingOptions.Container is ".fmp4" or ".mp4" ? "MPEG4" : VideoRecordingOptions.Container is ".mov" ? "QuickTime" : VideoRecordingOptions.Container is ".wmv" ? "ASF" : "MPEG4",
                AudioBitrate = (uint)VideoRecordingOptions.AudioOptions.Bitrate,
                AudioChannels = (uint)VideoRecordingOptions.AudioOptions.Channels,
                AudioSampleRate = (uint)VideoRecordingOptions.AudioOptions.SampleRate,
                AudioSubType = VideoRecordingOptions.AudioOptions.AudioCodec is AudioCodec.AAC ? AudioFormat._AAC : VideoRecordingOptions.AudioOptions.AudioCodec is AudioCodec.FLAC ? AudioFormat._FLAC : VideoRecordingOptions.AudioOptions.AudioCodec is AudioCodec.AAC ? AudioFormat._AAC : AudioFormat._WMAudioV8,
                Bitrate = (uint)VideoRecordingOptions.EncoderOptions.Bitrate,
                FrameRate = (uint)VideoRecordingOptions.EncoderOptions.Framerate,
                Height = VideoRecordingOptions.EncoderOptions.EncodingHeight,
                Width = VideoRecordingOptions.EncoderOptions.EncodingWidth,
                IsFragmented = VideoRecordingOptions.EncoderOptions.IsFragmented,
                VideoSubType = VideoRecordingOptions.EncoderOptions.VideoCodec is VideoCodec.H264 ? VideoFormat.H264 : VideoRecordingOptions.EncoderOptions.VideoCodec is VideoCodec.HEVC ? VideoFormat.HEVC : VideoRecordingOptions.EncoderOptions.VideoCodec is VideoCodec.H265 ? VideoFormat._H265 : VideoFormat.MPEG4_Asp
            }, key2: "EncodingProfile", value2: "Custom");
    }

}
