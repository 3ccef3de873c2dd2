// Stand-in for what the XAML compiler generates from SVGViewer/Pages/ShellPage.xaml on Windows (it
// runs only there): the InitializeComponent that loads the markup and one field per x:Name.
// Compiled off Windows only.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace SVGViewer.Pages;

partial class ShellPage
{
    private Border Surface = null!;
    private RadialGradientBrush SurfaceBrush = null!;
    private TranslateTransform SurfaceTranslate = null!;
    private TranslateTransform PointerLight = null!;

    private bool _contentLoaded;

    public void InitializeComponent()
    {
        if (_contentLoaded)
        {
            return;
        }

        _contentLoaded = true;
        Application.LoadComponent(this, new System.Uri("ms-appx:///SVGViewer/Pages/ShellPage.xaml"));
        Surface = (Border)FindName(nameof(Surface));
        SurfaceBrush = (RadialGradientBrush)FindName(nameof(SurfaceBrush));
        SurfaceTranslate = (TranslateTransform)FindName(nameof(SurfaceTranslate));
        PointerLight = (TranslateTransform)FindName(nameof(PointerLight));
    }
}
