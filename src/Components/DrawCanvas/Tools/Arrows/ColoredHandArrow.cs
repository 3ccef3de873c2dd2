/*
 * Supplies the hand SVG asset and its 67 by 176 base size to SvgScaleArrow's drag-drawn arrow.
 */
using Mitalia.Components.DrawCanvas.Tools;
using Mitalia.Components.DrawCanvas.Tools.Arrows;

namespace Mitalia.Components.DrawCanvas.Tools.Arrows
{
    internal class ColoredHandArrow : SvgScaleArrow
    {
        public ColoredHandArrow() : base("ms-appx:///Assets/Arrows/hand.svg", 67, 176) { }
    }
}
