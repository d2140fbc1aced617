/*
 * Holds the stroke and fill settings for drawing a polygon. Setters replace out-of-range values
 * with fixed defaults instead of throwing. CopyFrom, Equals and GetHashCode all work over the same
 * five values.
 */
using JaldaVio.Features;
using JaldaVio.Styles;
using System;

namespace JaldaVio.DisplaySettings
{
    /// <summary>
    /// Stores visual settings for drawing a <see cref="Polygon"/>
    /// </summary>
    public class PolygonDisplaySettings : IDisplaySettings
    {
        System.Drawing.Color _strokeColor;
        /// <summary>
        /// The stroke color.
        /// </summary>
        public System.Drawing.Color StrokeColor
        {
            get { return _strokeColor; }
            set { _strokeColor = value; }
        }

        double _strokeOpacity;
        /// <summary>
        /// The stroke opacity between 0.0 and 1.0
        /// </summary>
        public double StrokeOpacity
        {
            get { return _strokeOpacity; }
            set 
            {
                // Out-of-range input falls back to fully opaque, so 1.5 or -0.2 becomes 1.0.
                if ( value < 0.0 || value > 1.0)
                        _strokeOpacity = 1.0;
                else
                    _strokeOpacity = value;
            }
        }

        int _strokeWeight;
        /// <summary>
        /// The stroke width in pixels. 
        /// </summary>
        public int StrokeWeight
        {
            get { return _strokeWeight; }
            set
            {
                // Out-of-range widths fall back to 4; for example 0 or 101 becomes 4.
                if (value < 1 || value > 100)
                    _strokeWeight = 4;
                else
                    _strokeWeight = value;
            }
        }


        System.Drawing.Color _fillColor;
        /// <summary>
        /// The fill color. This color will be applied to the entire area enclosed by the polygon.
        /// </summary>
        public System.Drawing.Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; }
        }

        double _fillOpacity;
        /// <summary>
        /// The fill opacity between 0.0 and 1.0
        /// </summary>
        public double FillOpacity
        {
            get { return _fillOpacity; }
            set
            {
                // Out-of-range input falls back to 0.80; for example -0.1 becomes 0.80.
                if (value < 0.0 || value > 1.0)
                    _fillOpacity = 0.80;
                else
                    _fillOpacity = value;
            }
        }
        /// <summary>
        /// These defaults are the same values the setters fall back to.
        /// </summary>
        public PolygonDisplaySettings() 
        {
            StrokeColor = System.Drawing.Color.Black;
            StrokeOpacity = 1.0;
            StrokeWeight = 4;

            FillColor = System.Drawing.Color.Black;
            FillOpacity = 0.80;
        }




        /// <summary>
        /// Values go through the setters, so they are range-checked again. A null argument or one
        /// of another type leaves this object unchanged.
        /// </summary>
        public void CopyFrom(object obj)
        {
            PolygonDisplaySettings rhs = obj as PolygonDisplaySettings;

            if (rhs == null)
                return;

            StrokeColor = rhs.StrokeColor;
            StrokeOpacity = rhs.StrokeOpacity;
            StrokeWeight = rhs.StrokeWeight;

            FillColor = rhs.FillColor;
            FillOpacity = rhs.FillOpacity;
        }

        public override bool Equals(object obj)
        {
            PolygonDisplaySettings rhs = obj as PolygonDisplaySettings;

            if (rhs == null)
                return false;
            // Color.Equals also compares how the color was named, so Color.Black and
            // Color.FromArgb(255, 0, 0, 0) count as different.
            if (StrokeColor.Equals(rhs.StrokeColor) == false)
                return false;
            // Exact double comparison, with no tolerance.
            if (StrokeOpacity != rhs.StrokeOpacity)
                return false;
            if (StrokeWeight != rhs.StrokeWeight)
                return false;

            if (FillColor.Equals(rhs.FillColor) == false)
                return false;
            if (FillOpacity != rhs.FillOpacity)
                return false;


            return true;
        }

        public override int GetHashCode()
        {
            // XOR of the same fields Equals compares, so equal objects get equal hashes.
            // StrokeWeight serves as its own hash.
            return StrokeColor.GetHashCode() ^ StrokeOpacity.GetHashCode() ^ StrokeWeight ^ FillColor.GetHashCode() ^ FillOpacity.GetHashCode();
        }
    }
}
