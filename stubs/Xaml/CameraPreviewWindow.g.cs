// Stand-in for what the XAML compiler generates from Components/ScreenRecorder/CameraPreviewWindow.xaml on Windows (it runs only there): the
// InitializeComponent that loads the markup and one field per x:Name. Compiled off Windows only.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Mitalia.Components.ScreenRecorder;

partial class CameraPreviewWindow
{
    private CursorGrid RootGrid = null!;
    private Grid CameraContainer = null!;
    private Grid PlaceholderGrid = null!;
    private TextBlock PlaceholderText = null!;
    private Border CameraPreviewBorder = null!;
    private Image CameraPreview = null!;

    private bool _contentLoaded;

    public void InitializeComponent()
    {
        if (_contentLoaded)
        {
            return;
        }

        _contentLoaded = true;
        Application.LoadComponent(this, new System.Uri("ms-appx:///Components/ScreenRecorder/CameraPreviewWindow.xaml"));
        var root = (FrameworkElement)Content;
        RootGrid = (CursorGrid)root;
        CameraContainer = (Grid)root.FindName(nameof(CameraContainer));
        PlaceholderGrid = (Grid)root.FindName(nameof(PlaceholderGrid));
        PlaceholderText = (TextBlock)root.FindName(nameof(PlaceholderText));
        CameraPreviewBorder = (Border)root.FindName(nameof(CameraPreviewBorder));
        CameraPreview = (Image)root.FindName(nameof(CameraPreview));
    }
}
