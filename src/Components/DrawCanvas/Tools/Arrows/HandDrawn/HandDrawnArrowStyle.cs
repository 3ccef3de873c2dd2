using Windows.UI;

namespace Mitalia.Components.DrawCanvas.Tools.Arrows.HandDrawn
{
    /// <summary>
    /// Visual parameters for the organic ("hand-drawn") arrow.
    /// </summary>
    public sealed class HandDrawnArrowStyle
    {
        // --- Neon outer glow -------------------------------------------------
        public bool NeonEnabled { get; set; } = true;
        /// <summary>Outer-glow opacity [0..1].</summary>
        public double NeonIntensity { get; set; } = 1.0;
        /// <summary>
        /// Null leaves the choice of color to the renderer.
        /// </summary>
        public Color? NeonColor { get; set; } = null;
        /// <summary>
        /// Scales the glow halo, with 1.0 as the default size; larger values widen the glow.
        /// </summary>
        public double NeonSpread { get; set; } = 1.0;   // 1.0 = default halo

        // --- Core (solid inner fill) ----------------------------------------
        public Color? CoreColor { get; set; } = null;
        /// <summary>Fraction of the solid core that's white (the "white-hot" look).</summary>
        public double CoreWhiteness { get; set; } = 0.78;

        // --- Hand-drawn character ------------------------------------------
        /// <summary>0 = clean curve, 1 = very wobbly shaft.</summary>
        public double Roughness { get; set; } = 0.55;
        /// <summary>How bowed the whole arrow is. Sign flips the bow direction.</summary>
        public double Curvature { get; set; } = 0.6;
        /// <summary>Organic width wobble along the shaft, as fraction of nominal core width.</summary>
        public double WidthVariation { get; set; } = 0.5;

        // --- Arrowhead: two asymmetric barbs, no filled triangle ------------
        public double HeadAngleDeg { get; set; } = 30.0;       // default barb angle
        /// <summary>
        /// Multiplies the computed barb length together with the seed's jitter; 0 produces
        /// zero-length barbs.
        /// </summary>
        public double HeadLengthFactor { get; set; } = 1.0;    // barb reach as a multiple of default
        /// <summary>
        /// Range 0..1, where 0 gives identical wings and 1 gives very different ones.
        /// </summary>
        public double HeadAsymmetry { get; set; } = 0.6;       // 0 = identical wings, 1 = very different
        /// <summary>
        /// The wing curl bends each barb sideways by a fraction of its own length.
        /// </summary>
        public double HeadCurl { get; set; } = 0.6;            // how much the wings hook/bow

        // --- Per-stroke seeding ---------------------------------------------
        /// <summary>When true each completed arrow gets a unique shape.</summary>
        public bool UniquePerStroke { get; set; } = true;
        /// <summary>Fixed stroke seed.</summary>
        public int RandomSeed { get; set; } = 0;

        /// <summary>
        /// A style with all default settings.
        /// </summary>
        public static HandDrawnArrowStyle Default => new HandDrawnArrowStyle();
    }
}
