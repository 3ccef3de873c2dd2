using Microsoft.UI.Xaml;
using Mitalia.Contracts.Services;

namespace Mitalia.Services;

/// <summary>
/// Keeps the chosen theme in local settings under THEME_KEY, as the ElementTheme name, and sets it
/// as RequestedTheme of the root elements handed to Apply.
/// </summary>
public class ThemeService : IThemeService
{
    private const string THEME_KEY = "Theme";

    private readonly ILocalSettingsService _localSettings;

    /// <summary>
    /// Weak, so a closed window's content is not kept alive by the theme.
    /// </summary>
    private readonly List<WeakReference<FrameworkElement>> _roots = new();

    public ThemeService(ILocalSettingsService localSettings)
    {
        _localSettings = localSettings;
    }

    public ElementTheme Theme { get; private set; } = ElementTheme.Default;

    /// <summary>
    /// A missing or unknown stored name leaves Default, which follows the system.
    /// </summary>
    public void InitTheme()
    {
        Theme = Enum.TryParse(_localSettings.ReadString(THEME_KEY), out ElementTheme theme) ? theme : ElementTheme.Default;
    }

    public void Apply(FrameworkElement root)
    {
        root.RequestedTheme = Theme;
        _roots.Add(new WeakReference<FrameworkElement>(root));
    }

    public async Task SetThemeAsync(ElementTheme theme)
    {
        Theme = theme;
        _roots.RemoveAll(r => !r.TryGetTarget(out _));
        foreach (var root in _roots)
        {
            if (root.TryGetTarget(out var element))
                element.RequestedTheme = theme;
        }

        await _localSettings.SaveString(THEME_KEY, theme.ToString());
    }
}
