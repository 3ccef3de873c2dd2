// Stand-in for what the XAML compiler generates from WindowViews/OcrProgressWindow.xaml on Windows (it runs only there): the
// InitializeComponent that loads the markup and one field per x:Name. Compiled off Windows only.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Mitalia.WindowViews;

partial class OcrProgressWindow
{
    private Grid Grid = null!;
    private Border AppTitleBar = null!;
    private TextBlock StatusText = null!;
    private Button CancelButton = null!;

    private bool _contentLoaded;

    public void InitializeComponent()
    {
        if (_contentLoaded)
        {
            return;
        }

        _contentLoaded = true;
        Application.LoadComponent(this, new System.Uri("ms-appx:///WindowViews/OcrProgressWindow.xaml"));
        var root = (FrameworkElement)Content;
        Grid = (Grid)root;
        AppTitleBar = (Border)root.FindName(nameof(AppTitleBar));
        StatusText = (TextBlock)root.FindName(nameof(StatusText));
        CancelButton = (Button)root.FindName(nameof(CancelButton));
    }
}
