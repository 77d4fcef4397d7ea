// Stand-in for Android's colours and drawables (Android.Graphics, Android.Graphics.Drawables): what a view is painted with.
using System.Globalization;
using System.Linq;
using System.Text;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public Color(int argb)
        {
            A = (byte)(argb >> 24);
            R = (byte)(argb >> 16);
            G = (byte)(argb >> 8);
            B = (byte)argb;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color Transparent => new Color(0);

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        /// <summary>#AARRGGBB, as Android writes colours.</summary>
        public override string ToString() => "#" + ((uint)ToArgb()).ToString("X8", CultureInfo.InvariantCulture);
    }
}

namespace Android.Graphics.Drawables
{
    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
        Line = 2,
        Ring = 3
    }

    public abstract class Drawable
    {
        /// <summary>0 (clear) to 255 (opaque).</summary>
        public virtual int Alpha { get; set; } = 255;

        internal static string Px(float value) => value.ToString("0.##", CultureInfo.InvariantCulture) + "px";
    }

    /// <summary>
    /// Unlike Android's ColorDrawable, this stub does not tie Alpha to the colour: Android
    /// multiplies the colour's own alpha by the value set and reports the result through both Color
    /// and Alpha, whereas here Color keeps the constructor's value and Alpha starts at 255 whatever
    /// that colour's alpha is.
    /// </summary>
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }

        public override string ToString() => "bg=" + Color + (Alpha != 255 ? " alpha=" + Alpha : "");
    }

    /// <summary>A shape filled with one colour or a gradient of several, with an optional stroke and rounded corners.</summary>
    public class GradientDrawable : Drawable
    {
        public enum Orientation
        {
            TopBottom,
            TrBl,
            RightLeft,
            BrTl,
            BottomTop,
            BlTr,
            LeftRight,
            TlBr
        }

        readonly Orientation orientation;
        int[] colors;
        Color? color;
        ShapeType shape = ShapeType.Rectangle;
        int? strokeWidth;
        Color strokeColor;
        float? cornerRadius;

        public GradientDrawable() : this(Orientation.TopBottom, null)
        {
        }

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            this.orientation = orientation;
            this.colors = colors;
        }

        public void SetShape(ShapeType shape) => this.shape = shape;

        /// <summary>A solid fill, in place of any gradient.</summary>
        public void SetColor(Color color)
        {
            this.color = color;
            colors = null;
        }

        public void SetStroke(int width, Color color)
        {
            strokeWidth = width;
            strokeColor = color;
        }

        public void SetCornerRadius(float radius) => cornerRadius = radius;

        /// <summary>The way the view shows it, e.g. bg=gradient(LeftRight #FF112233,#FF445566) radius=30px alpha=255.</summary>
        public override string ToString()
        {
            // An Android drawable's ToString gives only its class name and hash; this stub instead
            // spells out fill, shape, stroke, radius and alpha, skipping the shape while it is a
            // rectangle.
            var text = new StringBuilder("bg=");
            if (colors != null)
                text.Append("gradient(").Append(orientation).Append(' ')
                    .Append(string.Join(",", colors.Select(c => new Color(c).ToString()))).Append(')');
            else
                text.Append(color.HasValue ? color.Value.ToString() : "none");
            if (shape != ShapeType.Rectangle)
                text.Append(" shape=").Append(shape);
            if (strokeWidth.HasValue)
                text.Append(" stroke=").Append(strokeWidth.Value).Append("px ").Append(strokeColor);
            if (cornerRadius.HasValue)
                text.Append(" radius=").Append(Px(cornerRadius.Value));
            text.Append(" alpha=").Append(Alpha);
            return text.ToString();
        }
    }
}
