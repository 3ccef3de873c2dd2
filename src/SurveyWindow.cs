/*
 * Builds a fixed survey window entirely in code: a wrapped question heading stacked above one
 * full-width button per Answers entry, with the app's theme applied to the root grid.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Mitalia.Contracts.Services;
using Mitalia.Services;
using WinUIEx;

namespace Mitalia;

/// <summary>
/// One question with three answers; a click sends the answer as a survey event and closes the
/// window. Closing it without an answer sends nothing.
/// </summary>
public sealed class SurveyWindow : WindowEx
{
    /// <summary>
    /// Button text and the survey event it sends.
    /// </summary>
    private static readonly (string Text, string Event)[] Answers =
    {
        ("Very disappointed", "Survey_VeryDisappointed"),
        ("Somewhat disappointed", "Survey_SomewhatDisappointed"),
        ("Not disappointed", "Survey_NotDisappointed"),
    };

    public SurveyWindow()
    {
        Title = "Mitalia";
        // With maximize, minimize and resize all off, the window stays at 420 by 300.
        IsMaximizable = false;
        IsMinimizable = false;
        IsResizable = false;
        Width = 420;
        Height = 300;
        SystemBackdrop = new MicaBackdrop();

        var panel = new StackPanel
        {
            Padding = new Thickness(24, 16, 24, 16),
            Spacing = 8
        };
        // The bottom margin of 8 adds to the panel's spacing of 8, so the question sits 16 apart
        // from the first button.
        panel.Children.Add(new TextBlock
        {
            Text = "How would you feel if you could no longer use Mitalia?",
            FontSize = 16,
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 0, 0, 8)
        });

        // Buttons follow the Answers order, and each handler captures its own eventName from this
        // iteration.
        foreach (var (text, eventName) in Answers)
        {
            var button = new Button
            {
                Content = text,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            button.Click += (_, _) =>
            {
                GoogleAnalyticsService.Instance.sendSurveyEvent(eventName);
                Close();
            };
            panel.Children.Add(button);
        }

        var root = new Grid();
        root.Children.Add(panel);
        Content = root;
        // The theme is applied to root in the same way SettingsWindow applies it to its own root.
        App.GetService<IThemeService>().Apply(root);
    }
}
