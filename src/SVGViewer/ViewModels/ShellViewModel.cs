namespace SVGViewer.ViewModels;

/// <summary>
/// The view model that SVGViewer's ShellPage is built with. The page only holds it; nothing on it
/// is read yet.
/// </summary>
public class ShellViewModel
{
}
