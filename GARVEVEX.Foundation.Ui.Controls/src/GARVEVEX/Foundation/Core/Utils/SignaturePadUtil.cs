/*
 * Centres and scales signature strokes to fit a pad of a given width and height, for both
 * Xamarin.Forms and System.Drawing points. A PadBounds gathers the minimum and maximum of every x
 * and y coordinate into one Bound per axis. Each Bound then works out its size, centre and scale.
 * The smaller of the two scales, times scalePadding, is used for both axes. Each point is moved so
 * the strokes' centre sits on the pad centre, then scaled about it. When an axis has no spread,
 * nothing is transformed and an empty result is returned.
 */
using System.Collections.Generic;
using System.Linq;

namespace GARVEVEX.Foundation.Core.Utils
{
    /// <summary>
    /// These methods are being used outside the Ui.Controls project
    /// as the needed Xamarin assemblies are not included in the shared
    /// project. This introduced a version dependency for assembly
    /// Xamarin-Core and is not the best practice
    /// </summary>
    public static class SignaturePadUtil
    {
        /// <summary>
        /// The strokes sequence is enumerated twice, once for bounds and once for the transform.
        /// The result is built as new lists, so the input is not changed.
        /// </summary>
        public static IEnumerable<IEnumerable<Xamarin.Forms.Point>> CenterAndScaleStrokes(IEnumerable<IEnumerable<Xamarin.Forms.Point>> strokes
            , float padWidth, float padHeight, float scalePadding = .75f)
        {
            PadBounds bounds = new PadBounds(strokes);
            return bounds.CenteredAndScaledStrokes(strokes, padWidth, padHeight, scalePadding);
        }

        /// <summary>
        /// Unlike the sequence overload, this writes the transformed points back into the given
        /// arrays and returns that same array. On failure it returns a new empty array instead.
        /// </summary>
        public static System.Drawing.PointF[][] CenterAndScaleStrokes(System.Drawing.PointF[][] strokes
            , float padWidth, float padHeight, float scalePadding = .75f)
        {
            PadBounds bounds = new PadBounds(strokes);
            return bounds.CenteredAndScaledStrokes(strokes, padWidth, padHeight, scalePadding);
        }
    }

    internal class PadBounds
    {
        private Bound X { get; set; }
        private Bound Y { get; set; }
        /// <summary>
        /// Uniform scale for both axes, set by CalculateBounds; it stays 0 until that succeeds.
        /// </summary>
        private float ScaleToCenter { get; set; }

        public PadBounds(IEnumerable<IEnumerable<Xamarin.Forms.Point>> strokes)
        {
            FillBounds(strokes);
        }

        public PadBounds(System.Drawing.PointF[][] strokes)
        {
            FillBounds(strokes);
        }

        /// <summary>
        /// Both fill overloads start from fresh Bounds, so filling again does not merge earlier
        /// strokes into the range.
        /// </summary>
        public void FillBounds(System.Drawing.PointF[][] strokes)
        {
            X = new Bound();
            Y = new Bound();
            foreach (var stroke in strokes)
            {
                foreach (var point in stroke)
                {
                    this.X.Add(point.X);
                    this.Y.Add(point.Y);
                }
            }
        }


        public void FillBounds(IEnumerable<IEnumerable<Xamarin.Forms.Point>> strokes)
        {
            X = new Bound();
            Y = new Bound();
            foreach (var stroke in strokes)
            {
                foreach (var point in stroke)
                {
                    this.X.Add(point.X);
                    this.Y.Add(point.Y);
                }
            }
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, Y is not calculated when X fails. Taking the smaller
        /// axis scale keeps the aspect ratio. For example, X scale 10 and Y scale 5 with padding
        /// 0.75 give 3.75, so the strokes span three quarters of the pad height.
        /// </summary>
        private bool CalculateBounds(float padWidth, float padHeight, float scalePadding)
        {
            
            if (this.X.Calculate(padWidth) && this.Y.Calculate(padHeight))
            {
                float limitCenter = this.X.ScaleToCenter < this.Y.ScaleToCenter ? this.X.ScaleToCenter : this.Y.ScaleToCenter;
                this.ScaleToCenter = limitCenter * scalePadding;
                return true;
            }
            return false;
        }

        /// <summary>
        /// For example, an x range of 10 to 30 on a pad 200 wide gives DistToCenter 80, so x 10
        /// becomes 90.
        /// </summary>
        private Xamarin.Forms.Point CenterPoint(Xamarin.Forms.Point point)
        {
            double centerX = point.X + this.X.DistToCenter;
            double centerY = point.Y + this.Y.DistToCenter;
            return new Xamarin.Forms.Point(centerX, centerY);
        }

        private System.Drawing.PointF CenterPoint(System.Drawing.PointF point)
        {
            float centerX = point.X + this.X.DistToCenter;
            float centerY = point.Y + this.Y.DistToCenter;
            return new System.Drawing.PointF(centerX, centerY);
        }


        /// <summary>
        /// This must run after CenterPoint: only then does the strokes' centre sit on the pad
        /// centre and stay fixed while scaling. Continuing the example, x 90 with scale 3.75
        /// becomes 100 - 10 × 3.75 = 62.5.
        /// </summary>
        private Xamarin.Forms.Point ScalePoint(Xamarin.Forms.Point point)
        {
            double centerX = this.X.PadCenter - (this.X.PadCenter - point.X) * this.ScaleToCenter;
            double centerY = this.Y.PadCenter - (this.Y.PadCenter - point.Y) * this.ScaleToCenter;
            return new Xamarin.Forms.Point(centerX, centerY);
        }

        private System.Drawing.PointF ScalePoint(System.Drawing.PointF point)
        {
            float centerX = this.X.PadCenter - (this.X.PadCenter - point.X) * this.ScaleToCenter;
            float centerY = this.Y.PadCenter - (this.Y.PadCenter - point.Y) * this.ScaleToCenter;
            return new System.Drawing.PointF(centerX, centerY);
        }

        public IEnumerable<IEnumerable<Xamarin.Forms.Point>> CenteredAndScaledStrokes(IEnumerable<IEnumerable<Xamarin.Forms.Point>> strokes, float padWidth, float padHeight, float scalePadding)
        {
            List<List<Xamarin.Forms.Point>> transformed = new List<List<Xamarin.Forms.Point>>();
            if (this.CalculateBounds(padWidth, padHeight, scalePadding))
            {
                foreach (var stroke in strokes)
                {
                    List<Xamarin.Forms.Point> centereStroke = new List<Xamarin.Forms.Point>();
                    foreach (var point in stroke)
                    {
                        centereStroke.Add(this.ScalePoint(this.CenterPoint(point)));
                    }
                    transformed.Add(centereStroke);
                }
            }
            return transformed;
        }

        public System.Drawing.PointF[][] CenteredAndScaledStrokes(System.Drawing.PointF[][] strokes, float padWidth, float padHeight, float scalePadding)
        {
            if (this.CalculateBounds(padWidth, padHeight, scalePadding))
            {
                for (int i = 0; i < strokes.Length; i++)
                {
                    for (int j = 0; j < strokes[i].Length; j++)
                    {
                        strokes[i][j] = this.ScalePoint(this.CenterPoint(strokes[i][j]));
                    }
                }
                return strokes;
            }
            else
            {
                return new System.Drawing.PointF[0][];
            }
        }

    }

    /// <summary>
    /// Min and Max start at opposite float extremes, so the first Add sets both.
    /// </summary>
    internal class Bound
    {
        public float Min { get; set; } = float.MaxValue;
        public float Max { get; set; } = float.MinValue;

        public float SignSize { get; set; }
        public float SignCenter { get; set; }
        public float PadSize { get; set; }
        public float PadCenter { get; set; }
        public float DistToCenter { get; set; }
        public float ScaleToCenter { get; set; }

        /// <summary>
        /// Returns false when Min equals Max, since SignSize would be 0 and the scale would divide
        /// by it. For example, Min 10, Max 30 and padSize 200 give SignSize 20, SignCenter 20,
        /// PadCenter 100, DistToCenter 80 and ScaleToCenter 10.
        /// </summary>
        public bool Calculate(float padSize)
        {
            if (this.Max == double.MinValue || this.Min == double.MaxValue || this.Min == this.Max)
            {
                return false;
            }
            this.SignSize = Max - Min;
            this.SignCenter = Max - (this.SignSize / 2f);
            this.PadSize = padSize;
            this.PadCenter = this.PadSize / 2f;
            this.DistToCenter = this.PadCenter - this.SignCenter;
            this.ScaleToCenter = this.PadSize / this.SignSize;
            return true;
        }

        public void Add(float value)
        {
            if (value > this.Max)
            {
                this.Max = value;
            }
            if (value < this.Min)
            {
                this.Min = value;
            }
        }
        /// <summary>
        /// A double beyond float range becomes infinity on the cast; it is clamped to
        /// float.MinValue or float.MaxValue before being added.
        /// </summary>
        public void Add(double value)
        {
            float conversion = (float)value;
            if (float.IsInfinity(conversion))
            {
                this.Add(float.IsNegativeInfinity(conversion) ? float.MinValue : float.MaxValue);
            }
            else
            {
                this.Add(conversion);
            }
        }

    }

}
