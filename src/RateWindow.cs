using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Mitalia.Contracts.Services;
using Mitalia.Services;
using WinUIEx;

namespace Mitalia;

/// <summary>
/// Asks for a rating of one to five stars; the chosen rating is sent as a survey event
/// ("Rate_1" to "Rate_5") and the window closes. Closing it without a rating sends nothing.
/// </summary>
public sealed class RateWindow : WindowEx
{
    public RateWindow()
    {
        Title = "Mitalia";
        IsMaximizable = false;
        IsMinimizable = false;
        IsResizable = false;
        Width = 380;
        Height = 220;
        SystemBackdrop = new MicaBackdrop();

        var rating = new RatingControl
        {
            MaxRating = 5,
            IsClearEnabled = false,
            HorizontalAlignment = HorizontalAlignment.Center
        };
        // Value is -1 while nothing is chosen.
        rating.ValueChanged += (_, _) =>
        {
            if (rating.Value < 1)
                return;

            GoogleAnalyticsService.Instance.sendSurveyEvent("Rate_" + (int)rating.Value);
            Close();
        };

        var panel = new StackPanel
        {
            Padding = new Thickness(24, 16, 24, 16),
            Spacing = 12
        };
        panel.Children.Add(new TextBlock
        {
            Text = "Enjoying Mitalia?",
            FontSize = 16,
            FontWeight = FontWeights.SemiBold
        });
        panel.Children.Add(new TextBlock
        {
            Text = "How many stars would you give it?",
            TextWrapping = TextWrapping.Wrap
        });
        panel.Children.Add(rating);

        var root = new Grid();
        root.Children.Add(panel);
        Content = root;
        App.GetService<IThemeService>().Apply(root);
    }
}
