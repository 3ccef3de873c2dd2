/*
 * Stores two nullable StackPanel references that other code sets and reads through its properties;
 * it has no logic of its own.
 */
using Windows.Foundation;
using Windows.Storage.Streams;
using Microsoft.UI;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml;
using Mitalia.Contracts.Services;

namespace Mitalia.Services;

public class CameraPreviewService : ICameraPreviewService
{

    public StackPanel? CameraPreviewWrapper { get; set; }

    public StackPanel? StoppedPreviewWrapper { get; set; }
}
