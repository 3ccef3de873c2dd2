/*
 * Asks once whether screen recordings should be saved and where, then records the answer through
 * the video save service. EnsurePreferenceAsync returns at once when the settings store already
 * holds the preference key. Otherwise it fills in a pending path, builds the dialog on first use
 * and shows it between the caller's begin and end modal callbacks. While the dialog is open, the
 * folder button handler can replace the pending path, so the primary button saves whatever folder
 * was picked last. The window handle stored at show time is shared with that handler.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.Windows.ApplicationModel.Resources;
using Mitalia.Contracts.Services;
using WinRT.Interop;

namespace Mitalia.Components.ScreenRecorder;

public sealed class FirstRecordSavePathDialog
{
    /// <summary>
    /// Only the presence of this key is checked, never its value, so any stored value skips the
    /// prompt.
    /// </summary>
    private const string VIDEO_SAVE_ENABLED_KEY = "VideoSaveEnabled";

    private readonly ResourceLoader _resourceLoader;
    /// <summary>
    /// Used by the folder picker when no non-zero handle was stored by EnsurePreferenceAsync.
    /// </summary>
    private readonly Func<nint> _fallbackWindowHandleProvider;

    private ContentDialog? _dialog;
    private TextBlock? _pathText;
    private nint _dialogWindowHandle = nint.Zero;
    /// <summary>
    /// Path shown in the dialog and later passed to EnableAsync; it is overwritten each time the
    /// prompt opens.
    /// </summary>
    private string _pendingSavePath = string.Empty;

    public FirstRecordSavePathDialog(Func<nint> fallbackWindowHandleProvider)
    {
        _resourceLoader = new ResourceLoader();
        _fallbackWindowHandleProvider = fallbackWindowHandleProvider;
    }

    /// <summary>
    /// Returns true when the key already exists or either save choice was made. It returns false
    /// when the dialog is closed with the cancel button, without calling either save service
    /// method.
    /// </summary>
    public async Task<bool> EnsurePreferenceAsync(
        nint windowHandle,
        XamlRoot hostXamlRoot,
        Action onBeginModal,
        Action onEndModal
    )
    {
        var localSettingsService = App.GetService<ILocalSettingsService>();
        if (localSettingsService.HasKey(VIDEO_SAVE_ENABLED_KEY))
            return true;

        var videoSaveService = App.GetService<IVideoSaveService>();
        _pendingSavePath = string.IsNullOrWhiteSpace(videoSaveService.SaveDirectory)
            ? GetDefaultVideoSaveDirectory()
            : videoSaveService.SaveDirectory;

        // Creates the dialog and path text once and reuses them afterwards, so the null-forgiving
        // accesses below hold after this call.
        EnsureDialog();
        _pathText!.Text = _pendingSavePath;
        _dialog!.XamlRoot = hostXamlRoot;
        _dialogWindowHandle = windowHandle;

        // onEndModal runs in finally, so it is paired with this call even when ShowAsync or a save
        // call throws.
        onBeginModal?.Invoke();
        try
        {
            var result = await _dialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                await videoSaveService.EnableAsync(_pendingSavePath);
                return true;
            }

            if (result == ContentDialogResult.Secondary)
            {
                await videoSaveService.DisableAsync();
                return true;
            }

            return false;
        }
        finally
        {
            onEndModal?.Invoke();
        }
    }

    private void EnsureDialog()
    {
        if (_dialog is not null)
            return;

        var title = _resourceLoader.GetString("VideoSaveSetupDialogTitle");
        var primaryText = _resourceLoader.GetString("VideoSaveSetupDialogPrimary");
        var secondaryText = _resourceLoader.GetString("VideoSaveSetupDialogSecondary");
        var cancelText = _resourceLoader.GetString("VideoSaveSetupDialogCancel");
        var message = _resourceLoader.GetString("VideoSaveSetupDialogMessage");
        var changeFolderText = _resourceLoader.GetString("VideoSaveSetupChangeFolder");

        // A blank resource lookup falls back to built-in English text, checked separately for each
        // label.
        if (string.IsNullOrWhiteSpace(title))
            title = "Save recordings by default?";
        if (string.IsNullOrWhiteSpace(primaryText))
            primaryText = "Save all recordings";
        if (string.IsNullOrWhiteSpace(secondaryText))
            secondaryText = "Don't save recordings";
        if (string.IsNullOrWhiteSpace(cancelText))
            cancelText = "Cancel";
        if (string.IsNullOrWhiteSpace(message))
            message = "We'll save all recordings and copies to the default folder:";
        if (string.IsNullOrWhiteSpace(changeFolderText))
            changeFolderText = "Change folder";

        var messageText = new TextBlock
        {
            Text = message,
            TextWrapping = TextWrapping.Wrap,
        };

        _pathText = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
        };

        var changeFolderButton = new Button
        {
            Content = changeFolderText,
        };
        changeFolderButton.Click += ChangeFolderButton_Click;

        var contentPanel = new StackPanel
        {
            Spacing = 8,
        };
        contentPanel.Children.Add(messageText);
        contentPanel.Children.Add(_pathText);
        contentPanel.Children.Add(changeFolderButton);

        _dialog = new ContentDialog
        {
            Title = title,
            PrimaryButtonText = primaryText,
            SecondaryButtonText = secondaryText,
            CloseButtonText = cancelText,
            Content = contentPanel,
        };
    }

    /// <summary>
    /// Prefers a subfolder of the user's Videos folder; if that lookup throws or returns blank, it
    /// uses a fixed folder under the temp path.
    /// </summary>
    private static string GetDefaultVideoSaveDirectory()
    {
        try
        {
            var videosPath = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
            if (!string.IsNullOrWhiteSpace(videosPath))
                return Path.Combine(videosPath, "Mitalia");
        }
        catch
        {
            // Fall back to a deterministic known location if special-folder lookup fails.
        }

        return Path.Combine(Path.GetTempPath(), "MitaliaVideos");
    }

    private async void ChangeFolderButton_Click(object sender, RoutedEventArgs e)
    {
        var videoSaveService = App.GetService<IVideoSaveService>();
        // Handle order: the one stored at show time, then the fallback provider's result, then
        // zero if the provider is null.
        var dialogHandle = _dialogWindowHandle != nint.Zero
            ? _dialogWindowHandle
            : _fallbackWindowHandleProvider?.Invoke() ?? nint.Zero;

        var selectedDirectory = await videoSaveService.PickDirectoryAsync(dialogHandle);
        // A null or blank result, as from a cancelled picker, leaves the pending path and the
        // shown text unchanged.
        if (!string.IsNullOrWhiteSpace(selectedDirectory))
        {
            _pendingSavePath = selectedDirectory;
            if (_pathText is not null)
                _pathText.Text = _pendingSavePath;
        }
    }
}
