// Stand-in for what the XAML compiler generates from CaptureWindow.xaml on Windows (it runs only there): the
// InitializeComponent that loads the markup and one field per x:Name. Compiled off Windows only.
using Microsoft.UI.Xaml;


namespace Mitalia;

partial class CaptureWindow
{

    private bool _contentLoaded;

    public void InitializeComponent()
    {
        if (_contentLoaded)
        {
            return;
        }

        _contentLoaded = true;
        Application.LoadComponent(this, new System.Uri("ms-appx:///CaptureWindow.xaml"));

    }
}
