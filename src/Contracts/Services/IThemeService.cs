using Microsoft.UI.Xaml;

namespace Mitalia.Contracts.Services;

/// <summary>
/// The theme chosen in settings (Light, Dark, or Default to follow the system) and the windows'
/// root elements that show it.
/// </summary>
public interface IThemeService
{
    ElementTheme Theme { get; }

    /// <summary>
    /// Loads the stored theme; it runs at start, before any window exists.
    /// </summary>
    void InitTheme();

    /// <summary>
    /// Gives root the current theme, and every later one chosen while it lives.
    /// </summary>
    void Apply(FrameworkElement root);

    Task SetThemeAsync(ElementTheme theme);
}
