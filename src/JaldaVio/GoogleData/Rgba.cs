using System.Drawing;
using System.Globalization;

namespace JaldaVio.GoogleData
{
    /// <summary>
    /// A color with its alpha, written as the CSS text rgba(red, green, blue, alpha) that the map page takes.
    /// </summary>
    public class Rgba
    {
        private readonly Color color;

        /// <summary>
        /// Initializes a new instance of the <see cref="Rgba"/> class.
        /// </summary>
        public Rgba(Color color)
        {
            this.color = color;
        }

        /// <summary>
        /// Gets the color.
        /// </summary>
        public Color Color
        {
            get { return color; }
        }

        public override string ToString()
        {
            // Alpha is scaled to 0..1 with at most three decimals in the invariant culture, so the
            // separator is always a dot. Alpha 128 gives 0.502.
            return string.Format(CultureInfo.InvariantCulture, "rgba({0}, {1}, {2}, {3:0.###})", color.R, color.G, color.B, color.A / 255.0);
        }

        public override bool Equals(object obj)
        {
            var rhs = obj as Rgba;
            // Equality and the hash use the ARGB value only, so a named color equals an unnamed
            // one with the same channels.
            return rhs != null && color.ToArgb() == rhs.color.ToArgb();
        }

        public override int GetHashCode()
        {
            return color.ToArgb();
        }
    }
}
