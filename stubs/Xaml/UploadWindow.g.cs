// Stand-in for what the XAML compiler generates from WindowViews/UploadWindow.xaml on Windows (it runs only there): the
// InitializeComponent that loads the markup and one field per x:Name. Compiled off Windows only.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Mitalia.WindowViews;

partial class UploadWindow
{
    private Grid Grid = null!;
    private Border AppTitleBar = null!;
    private TextBlock AppTitle = null!;
    private Button CancelButton = null!;
    private TextBox UrlTextBox = null!;
    private Button OpenButton = null!;
    private Button CopyButton = null!;
    private Button RetryButton = null!;

    private bool _contentLoaded;

    public void InitializeComponent()
    {
        if (_contentLoaded)
        {
            return;
        }

        _contentLoaded = true;
        Application.LoadComponent(this, new System.Uri("ms-appx:///WindowViews/UploadWindow.xaml"));
        var root = (FrameworkElement)Content;
        Grid = (Grid)root;
        AppTitleBar = (Border)root.FindName(nameof(AppTitleBar));
        AppTitle = (TextBlock)root.FindName(nameof(AppTitle));
        CancelButton = (Button)root.FindName(nameof(CancelButton));
        UrlTextBox = (TextBox)root.FindName(nameof(UrlTextBox));
        OpenButton = (Button)root.FindName(nameof(OpenButton));
        CopyButton = (Button)root.FindName(nameof(CopyButton));
        RetryButton = (Button)root.FindName(nameof(RetryButton));
    }
}
