/*
 * A page holding the shell view model. Its pointer handlers animate the radial gradient of a
 * hovered Border by restarting storyboards taken from that Border's own resources.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Provider;
using Windows.Storage.Streams;
using Windows.Foundation;
using DirectoryInfo = System.IO.DirectoryInfo;
using Path = System.IO.Path;
using File = System.IO.File;
using Microsoft.UI.Windowing;
using Windows.Data.Json;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;
using SVGViewer.ViewModels;

namespace SVGViewer.Pages;

public sealed partial class ShellPage : Page
{
    public ShellViewModel ViewModel
    {
        get;
    }

    public ShellPage(ShellViewModel viewModel)
    {
        ViewModel = viewModel;

        InitializeComponent();
    }

    /// <summary>
    /// The position is taken relative to the window, because the reference element is null.
    /// Children 5 and 6 of SurfaceMouseAnimation get new To values; a pointer at (200, 300) sets
    /// 200 and 250. The storyboard must exist and have at least seven children, or this throws.
    /// </summary>
    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(null);
        if (sender is Border border)
        {
            Point position = point.Position;
            double x = position.X;
            double y = position.Y;
            // Update the animation state
            var animations = (border.Resources["SurfaceMouseAnimation"] as Storyboard).Children;
            animations[5].SetValue(DoubleAnimation.ToProperty, x); // Update the To property
            animations[6].SetValue(DoubleAnimation.ToProperty, y - 50); // Update the To property
            // Retargets the storyboard to this Border. Stop and Begin then restart it from the
            // beginning with the new To values on every move.
            Storyboard.SetTargetProperty(border.Resources["SurfaceMouseAnimation"] as Storyboard, "(Border.Background).(RadialGradientBrush.GradientOrigin)");
            Storyboard.SetTarget(border.Resources["SurfaceMouseAnimation"] as Storyboard, border);

            // Stop any ongoing animations
            (border.Resources["SurfaceMouseAnimation"] as Storyboard).Stop();

            // Start the animation
            (border.Resources["SurfaceMouseAnimation"] as Storyboard).Begin();
        }
    }

    /// <summary>
    /// Plays SurfaceResourceAnimation on the same gradient target when the pointer leaves.
    /// </summary>
    private void OnPointerExited(object sender, PointerRoutedEventArgs e)
    {
        if (sender is Border border)
        {
            Storyboard.SetTargetProperty(border.Resources["SurfaceResourceAnimation"] as Storyboard, "(Border.Background).(RadialGradientBrush.GradientOrigin)");
            Storyboard.SetTarget(border.Resources["SurfaceResourceAnimation"] as Storyboard, border);
            // Stop any ongoing animations
            (border.Resources["SurfaceResourceAnimation"] as Storyboard).Stop();

            // Start the animation
            (border.Resources["SurfaceResourceAnimation"] as Storyboard).Begin();
        }
    }
}
