using Microsoft.UI.Xaml.Controls;

namespace Mitalia.Contracts.Services;

/// <summary>
/// Holds the panels of the camera preview.
/// </summary>
public interface ICameraPreviewService
{
    StackPanel? CameraPreviewWrapper { get; set; }

    StackPanel? StoppedPreviewWrapper { get; set; }
}
