using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Mitalia.Contracts.Services;
using Mitalia.Utils.KeyCombination;
using WinUIEx;

namespace Mitalia;

/// <summary>
/// Tells how to take a screenshot with the current hotkey. App opens it on first run and from
/// Help, and turns closing it into hiding, so the hotkey text is read again each time it is
/// activated.
/// </summary>
public sealed class WelcomeWindow : WindowEx
{
    private readonly TextBlock _hotkeyText;

    /// <summary>
    /// Raised by the Change button; App opens the settings at the hotkey.
    /// </summary>
    public event EventHandler? ChangeHotkey;

    public WelcomeWindow()
    {
        Title = "Welcome to Mitalia";
        IsMaximizable = false;
        IsResizable = false;
        Width = 480;
        Height = 340;
        SystemBackdrop = new MicaBackdrop();

        _hotkeyText = new TextBlock
        {
            FontSize = 20,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center
        };

        var changeButton = new Button { Content = "Change" };
        changeButton.Click += (_, _) => ChangeHotkey?.Invoke(this, EventArgs.Empty);

        var hotkeyRow = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 16
        };
        hotkeyRow.Children.Add(_hotkeyText);
        hotkeyRow.Children.Add(changeButton);

        var panel = new StackPanel
        {
            Padding = new Thickness(24, 16, 24, 16),
            Spacing = 12
        };
        panel.Children.Add(new TextBlock
        {
            Text = "Welcome to Mitalia",
            FontSize = 24,
            FontWeight = FontWeights.SemiBold
        });
        panel.Children.Add(new TextBlock
        {
            Text = "Mitalia waits in the notification area. To take a screenshot, press",
            TextWrapping = TextWrapping.Wrap
        });
        panel.Children.Add(hotkeyRow);
        panel.Children.Add(new TextBlock
        {
            Text = "or choose Screenshot in the menu of its tray icon. Then drag over the area you want, draw on it, and copy, save, pin, upload, read its text or record it.",
            TextWrapping = TextWrapping.Wrap
        });

        var root = new Grid();
        root.Children.Add(panel);
        Content = root;
        App.GetService<IThemeService>().Apply(root);

        Activated += (_, e) =>
        {
            if (e.WindowActivationState != WindowActivationState.Deactivated)
                _hotkeyText.Text = ScreenshotCombination.loadKeyCombinationFromSettings();
        };
        _hotkeyText.Text = ScreenshotCombination.loadKeyCombinationFromSettings();
        this.CenterOnScreen();
    }
}
