namespace Mitalia.Models;

/// <summary>
/// The drawing toolbar's state: brush size, colour name and the arrow chosen.
/// </summary>
public class ToolbarModel
{
    public int BrushSize { get; set; } = 5;

    public string Color { get; set; } = "Red";

    public string SelectedArrow { get; set; } = "Default";
}
