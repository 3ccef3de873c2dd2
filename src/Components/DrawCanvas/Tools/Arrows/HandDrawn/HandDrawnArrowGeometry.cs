using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Mitalia.Components.DrawCanvas.Tools.Arrows.HandDrawn
{
    /// <summary>
    /// Organic ("hand-drawn") arrow geometry.
    ///
    /// Pipeline (all in canvas space, no Win2D):
    ///   1. Sample a wobbly, bowed centerline from the start point to the end point.
    ///      The bow and wobble use offsets expressed as a fraction of the line length
    ///      (see <see cref="HandDrawnStrokeSeed"/>), capped at a few pixels.
    ///   2. Build a variable-width (tapering) polygon outline around the centerline,
    ///      which forms the filled shaft.
    ///   3. Build two asymmetric roughed-up barbs hanging off the tip.
    ///
    /// The caller supplies the shaft width in canvas pixels; everything else (wobble
    /// amplitudes, barb sizes, taper) derives from the line length, the width and the style.
    /// </summary>
    public static class HandDrawnArrowGeometry
    {
        /// <summary>
        /// Returns at most three outlines in order shaft, left barb, right barb; an empty list when
        /// the points are under 3 px apart, so callers must handle zero figures.
        /// </summary>
        public static List<Point[]> Build(Point start, Point end, double coreWidth,
            HandDrawnArrowStyle style, HandDrawnStrokeSeed seed)
        {
            List<Point[]> res = new List<Point[]>(3);

            // ----- 1. wobbly, bowed centerline --------------------------------
            Vector2 a = new Vector2((float)start.X, (float)start.Y);
            Vector2 b = new Vector2((float)end.X, (float)end.Y);
            Vector2 d = b - a;
            float len = d.Length();
            // Below 3 px the direction vector is too short to normalize reliably and the arrow
            // would be mostly head.
            if (len < 3f) return res;   // degenerate / unplaced

            Vector2 u = d / len;                         // tail → tip
            Vector2 n = new Vector2(-u.Y, u.X);          // left-handed normal

            // Shaft stroke width: the basis for everything below.
            float w = (float)System.Math.Max(1.6, coreWidth);
            // Shaft-size scale factor: grows the barbs with the stroke width rather than
            // line length alone, so a thin stroke gets a correspondingly small arrowhead.
            // Clamped to [0.9, 1.6].
            float sizeMul = (float)System.Math.Clamp(0.8 + coreWidth * 0.06, 0.9, 1.6);
            // Barb length is capped at 45% of the line so short arrows stay mostly shaft. Example:
            // len 100, width 4 gives min(45, 23) * 0.9 = 20.7 px before style and seed factors.
            float barbLen = System.MathF.Min(len * 0.45f,
                System.Math.Clamp(len * 0.17f + 6f, 13f, 78f))
                            * (float)(style.HeadLengthFactor * seed.HeadLenJitter) * sizeMul;

            // The `seed` amplitudes are fractions of `len`, capped in pixels.
            float bowAmp = System.MathF.Sign((float)seed.BowFrac) *
                System.MathF.Min(System.MathF.Abs((float)seed.BowFrac) * len, 30f);
            // Wobble amplitudes are capped at 4.5 and 2.5 px so long lines do not swing wildly
            // while short ones still wobble.
            float amp1 = System.MathF.Min((float)seed.Wob1Frac * len, 4.5f);
            float amp2 = System.MathF.Min((float)seed.Wob2Frac * len, 2.5f);

            // About one sample per 4 px, clamped to 24..140 points, so short lines stay smooth and
            // long ones stay bounded.
            int steps = (int)System.Math.Clamp(len / 4.0, 24, 140);
            Vector2[] pos = new Vector2[steps + 1];
            float[] wid = new float[steps + 1];
            // The tip taper covers roughly 70% of the barb length, kept between 6% and 30% of the
            // shaft.
            float taperStart = System.Math.Clamp((barbLen * 0.7f) / len, 0.06f, 0.3f);

            for (int i = 0; i <= steps; i++)
            {
                float t = (float)i / steps;
                float bow = bowAmp *
                    (float)((1 - seed.BowShape) * System.Math.Sin(System.Math.PI * t) +
                            seed.BowShape * System.Math.Sin(2 * System.Math.PI * t));
                // The sin^0.7 envelope is zero at both ends, so the wobble never moves the tail or
                // tip off the given endpoints.
                float env = System.MathF.Pow(System.MathF.Max(0, System.MathF.Sin(System.MathF.PI * t)), 0.7f);
                float wob = env * (amp1 * (float)System.Math.Sin(2 * System.Math.PI * seed.Wob1Freq * t + seed.Wob1Phase) +
                                   amp2 * (float)System.Math.Sin(2 * System.Math.PI * seed.Wob2Freq * t + seed.Wob2Phase));
                pos[i] = a + u * (t * len) + n * (bow + wob);

                // width: round cap at the tail, width variation, taper at the tip.
                float wt = 1f;
                // Over the first 5% the width ramps from 55% to full, which rounds off the tail.
                if (t < 0.05f) wt *= 0.55f + 0.45f * SmoothStep(t / 0.05f);
                wt *= 1f + (float)(style.WidthVariation * 0.12 * System.Math.Sin(2 * System.Math.PI * seed.WidthFreq * t + seed.WidthPhase));
                // The tip narrows to 32% of the width under the barbs, so the shaft end stays
                // hidden inside the head.
                if (t > 1 - taperStart) wt *= 1f - 0.68f * SmoothStep((t - (1 - taperStart)) / taperStart);
                wid[i] = w * wt;
            }

            // ----- 2. filled shaft polygon ------------------------------------
            res.Add(BuildOutline(pos, wid,
                tailApex: 0.7f * (float)seed.TipExt,
                tipApex: 1.1f * (float)seed.TipExt));

            // ----- 3. barbs (filled polygons meeting at the tip) -------------
            Vector2 shoulder = b - u * (w * 0.15f);  // pulled slightly back from the tip
            // Side +1 and -1 mirror the barb angle to either side of the reversed shaft direction;
            // each side takes its own seed length, angle and curl for asymmetry.
            res.Add(BuildWing(shoulder, u, n, a,
                barbLen * (float)seed.WingLenL, (float)seed.ThetaL, (float)seed.CurlL, 1, w, seed));
            res.Add(BuildWing(shoulder, u, n, a,
                barbLen * (float)seed.WingLenR, (float)seed.ThetaR, (float)seed.CurlR, -1, w, seed));
            return res;
        }

        /// <summary>
        /// Builds a filled barb: a tapering outline radiating from the tip along
        /// <c>-u</c> rotated by <paramref name="side"/>*<paramref name="theta"/>, with a
        /// bulge whose side depends on the tail's position.
        /// </summary>
        private static Point[] BuildWing(Vector2 tip, Vector2 u, Vector2 n, Vector2 tail,
            float wlen, float theta, float curl, int side, float w, HandDrawnStrokeSeed seed)
        {
            Vector2 back = -u;
            float rot = side * theta;
            Vector2 dir = new Vector2(
                back.X * System.MathF.Cos(rot) - back.Y * System.MathF.Sin(rot),
                back.X * System.MathF.Sin(rot) + back.Y * System.MathF.Cos(rot));
            Vector2 perp = new Vector2(-dir.Y, dir.X);

            // Pick bulge side relative to the tail.
            float sTail = System.MathF.Sign(Vector2.Dot(tip + dir * (wlen * 0.5f) - tail, n));
            // A zero sign, when the midpoint lies exactly on the tail line, falls back to +1 so
            // the curl never collapses.
            if (sTail == 0f) sTail = 1f;
            float bulge = System.MathF.Sign(Vector2.Dot(perp, n)) * sTail;
            if (bulge == 0f) bulge = 1f;

            const int segs = 12;
            Vector2[] pos = new Vector2[segs + 1];
            float[] wid = new float[segs + 1];
            for (int i = 0; i <= segs; i++)
            {
                float t = i / (float)segs;
                pos[i] = tip + dir * (t * wlen) + perp * (bulge * curl * wlen * System.MathF.Sin(System.MathF.PI * t));
                // Thickest at the root (just off the shaft tip), tapering to a fine
                // point at the far end.
                float taper = 0.92f - 0.5f * System.MathF.Pow(t, 1.25f);
                // The last 15% pinches the width down to 40% for a sharp, fine point.
                if (t > 0.85f) taper *= 1f - 0.6f * SmoothStep((t - 0.85f) / 0.15f);
                wid[i] = w * taper;
            }
            // No tail apex: the barb's root is covered by the shaft tip.
            return BuildOutline(pos, wid, tailApex: 0f, tipApex: 1.2f * (float)seed.TipExt);
        }

        /// <summary>
        /// Closes a wobbly centerline into an organic, variable-width polygon outline.
        /// Offsets the left side forward, caps the far end, then comes back along the
        /// other side (reversed) and caps the near end.
        /// </summary>
        private static Point[] BuildOutline(Vector2[] pos, float[] wid, float tailApex, float tipApex)
        {
            int n = pos.Length - 1;
            // Central difference, one-sided at the ends; repeated points fall back to +X rather
            // than dividing by zero.
            System.Func<int, Vector2> tangent = i =>
            {
                Vector2 val = pos[System.Math.Min(i + 1, n)] - pos[System.Math.Max(i - 1, 0)];
                float l = val.Length();
                return l > 1e-4f ? val / l : new Vector2(1, 0);
            };

            List<Point> pts = new List<Point>(2 * (n + 1) + 2);
            for (int i = 0; i <= n; i++)
            {
                Vector2 left = new Vector2(-tangent(i).Y, tangent(i).X);
                Vector2 p = pos[i] + left * (wid[i] * 0.5f);
                pts.Add(new Point(p.X, p.Y));
            }
            // Pointed apex beyond the far end.
            if (tipApex > 0f)
            {
                Vector2 in_ = tangent(n);
                Vector2 ap = pos[n] + in_ * (wid[n] * tipApex);
                pts.Add(new Point(ap.X, ap.Y));
            }
            // Walking back in reverse order keeps the polygon simple (non-self-crossing), so it
            // fills as one shape.
            for (int i = n; i >= 0; i--)
            {
                Vector2 left = new Vector2(-tangent(i).Y, tangent(i).X);
                Vector2 p = pos[i] - left * (wid[i] * 0.5f);
                pts.Add(new Point(p.X, p.Y));
            }
            if (tailApex > 0f)
            {
                Vector2 in_ = tangent(0);
                Vector2 ap = pos[0] - in_ * (wid[0] * tailApex);
                pts.Add(new Point(ap.X, ap.Y));
            }

            // Any NaN or infinity, e.g. from non-finite seed values, drops the whole outline; an
            // empty array is skipped by ToGeometry.
            foreach (Point p in pts)
                if (!double.IsFinite(p.X) || !double.IsFinite(p.Y)) return Array.Empty<Point>();
            return pts.ToArray();
        }

        /// <summary>Wraps the per-fill outlines in one <see cref="PathGeometry"/> with a nonzero fill rule.</summary>
        public static PathGeometry ToGeometry(List<Point[]> outlines)
        {
            // Nonzero fill makes overlapping shaft and barbs fill as one solid shape, with no
            // holes where they cross.
            PathGeometry pg = new PathGeometry { FillRule = FillRule.Nonzero };
            foreach (Point[] outline in outlines)
            {
                // Fewer than three points cannot enclose an area.
                if (outline.Length < 3) continue;
                PolyLineSegment seg = new PolyLineSegment();
                for (int i = 1; i < outline.Length; i++) seg.Points.Add(outline[i]);
                PathFigure fig = new PathFigure { StartPoint = outline[0], IsClosed = true, IsFilled = true };
                fig.Segments = new PathSegmentCollection { seg };
                pg.Figures.Add(fig);
            }
            return pg;
        }

        private static float SmoothStep(float x)
        {
            x = System.Math.Clamp(x, 0f, 1f);
            // Cubic Hermite 3x^2 - 2x^3, flat at 0 and 1, for seamless width transitions; e.g. x
            // 0.5 gives 0.5.
            return x * x * (3 - 2 * x);
        }
    }
}
