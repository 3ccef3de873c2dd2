/*
 * Shows the progress and result of uploading one image in a small window at the bottom right of
 * the screen. Upload keeps its own copy of the stream for retries, sends the caller's stream
 * through UploadImageService, and sets the UploadModel's status and URL, which bindings turn into
 * the visible panel. The button handlers open or copy the returned URL, switch the display to the
 * error state, or resend the kept copy. The window owns that copy and disposes it when the window
 * closes.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Composition.SystemBackdrops;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Mitalia.Api;
using Mitalia.Api.Upload;
using Mitalia.Components.UI;
using Mitalia.Helpers;
using Mitalia.WindowViews;
using Mitalia.WindowViews.UploadWindowClasses;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;
using WinUIEx;

namespace Mitalia.WindowViews;

public partial class UploadWindow : WindowEx
{
    public UploadModel Model { get; set; }
    /// <summary>
    /// Copy of the stream last passed to Upload, replaced on each call so that Retry has data to
    /// send.
    /// </summary>
    private MemoryStream? CurrentStream;

    public UploadWindow()
    {
        InitializeComponent();
        ExtendsContentIntoTitleBar = true;
        SetTitleBar(AppTitleBar);
        // A false result is ignored, so on systems without Mica the window keeps its default
        // backdrop.
        TrySetMicaBackdrop(false);
        WindowIcon.InitIcon(this);
        SetWindowPosition.PositionWindowBottomRight(WinRT.Interop.WindowNative.GetWindowHandle(this));

        Model = new UploadModel();
        Closed += (s, e) =>
        {
            if (CurrentStream != null)
            {
                CurrentStream.Dispose();
                CurrentStream = null;
            }
        };

    }


    private bool TrySetMicaBackdrop(bool useMicaAlt)
    {
        if (MicaController.IsSupported())
        {
            MicaBackdrop micaBackdrop = new()
            {
                Kind = useMicaAlt ? MicaKind.BaseAlt : MicaKind.Base
            };

            SystemBackdrop = micaBackdrop;
            return true; // Succeeded
        }

        return false; // Mica is not supported on this system
    }

    /// <summary>
    /// Rewinds the source so its whole content is copied no matter how far it was read, then
    /// rewinds the clone so that reading starts from the beginning.
    /// </summary>
    MemoryStream CloneStream(MemoryStream original)
    {
        var clone = new MemoryStream();
        original.Position = 0;
        original.CopyTo(clone); // Copies the content
        clone.Position = 0; // Reset the position for reading
        return clone;
    }

    public async Task Upload(MemoryStream stream)
    {
        // The copy is taken before sending because the stream passed in is disposed afterwards, on
        // success and on failure alike.
        CurrentStream = CloneStream(stream);

        var uploadService = new UploadImageService(App.GetService<ApiService>().CreateHttpClient());

        // Setting this on a retry as well switches the window back to the progress panel.
        Model.Status = UploadStatus.UPLOADING;
        // Any exception from the upload sets ERROR. On both paths the caller's stream is disposed,
        // so callers must not use it after this call.
        try
        {
            // Upload the file
            Model.SuccessUrl = await uploadService.UploadImageAsync(stream);

            // If there is a successful remote link, set the status to DONE
            Model.Status = UploadStatus.DONE;

            // Dispose of the MemoryStream
            stream.Dispose();
        }
        catch (Exception)
        {

            // Display error text
            Model.Status = UploadStatus.ERROR;

            // Dispose of the MemoryStream
            stream.Dispose();
        }
    }

    /// <summary>
    /// Only changes the displayed state; the running upload task is left alone, and its completion
    /// sets the status again.
    /// </summary>
    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        // Display error text
        Model.Status = UploadStatus.ERROR;
    }

    private async void OpenButton_Click(object sender, RoutedEventArgs e)
    {
        // Nothing happens before a URL exists, and the window closes only when the launch reports
        // success.
        if (!string.IsNullOrEmpty(Model.SuccessUrl))
        {
            bool success = await Windows.System.Launcher.LaunchUriAsync(new Uri(Model.SuccessUrl));
            if (success)
            {
                Close();
            }
        }
    }

    private void CopyButton_Click(object sender, RoutedEventArgs e)
    {
        DataPackage package = new DataPackage();
        package.SetText(Model.SuccessUrl);
        Clipboard.SetContent(package);
        // Flushing keeps the copied text on the clipboard after this app exits.
        Clipboard.Flush();
        Close();
    }

    private async void RetryButton_Click(object sender, RoutedEventArgs e)
    {
        // Upload clones CurrentStream into a new CurrentStream before disposing the one passed in,
        // so each retry sends the previous copy and keeps a fresh one for the next attempt.
        await Upload(CurrentStream);
    }


}
