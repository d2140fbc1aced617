/*
 * Describes how a polyline is drawn: stroke color, opacity, weight and a line style, starting as
 * red, fully opaque, weight 4 and a solid dash style. The opacity and weight setters replace
 * out-of-range input with a default instead of rejecting it. CopyFrom and Equals accept any
 * object, and do nothing or return false unless it is a PolylineDisplaySettings.
 */
using System;
using System.Drawing;
using JaldaVio.Styles;

namespace JaldaVio.DisplaySettings
{
    public class PolylineDisplaySettings : IDisplaySettings
    {
        private Color strokeColor;
        private double strokeOpacity;
        private int strokeWeight;
        private IStyle style;

        public Color StrokeColor
        {
            get
            {
                return this.strokeColor;
            }
            set
            {
                this.strokeColor = value;
            }
        }

        public double StrokeOpacity
        {
            get
            {
                return this.strokeOpacity;
            }
            set
            {
                // Values outside 0.0 to 1.0, such as 1.5 or -0.2, become 1.0 rather than the
                // nearest bound; NaN fails both comparisons and also becomes 1.0.
                if (value >= 0.0 && value <= 1.0)
                    this.strokeOpacity = value;
                else
                    this.strokeOpacity = 1.0;
            }
        }

        public int StrokeWeight
        {
            get
            {
                return this.strokeWeight;
            }
            set
            {
                // Any weight outside 1 to 100, such as 0 or 150, becomes 4, the constructor's
                // default.
                if (value >= 1 && value <= 100)
                    this.strokeWeight = value;
                else
                    this.strokeWeight = 4;
            }
        }

        public IStyle Style
        {
            get
            {
                return this.style;
            }
            set
            {
                this.style = value;
            }
        }

        public PolylineDisplaySettings()
        {
            this.StrokeColor = Color.Red;
            this.StrokeOpacity = 1.0;
            this.StrokeWeight = 4;
            this.Style = new LineDashStyle(DashStyleOption.Solid);
        }

        /// <summary>
        /// Null or any other type leaves this instance unchanged.
        /// </summary>
        public void CopyFrom(object obj)
        {
            PolylineDisplaySettings polylineDisplaySettings = obj as PolylineDisplaySettings;
            if (polylineDisplaySettings == null)
                return;
            this.StrokeColor = polylineDisplaySettings.StrokeColor;
            this.StrokeOpacity = polylineDisplaySettings.StrokeOpacity;
            this.StrokeWeight = polylineDisplaySettings.StrokeWeight;
            // The style is rebuilt from its Option rather than sharing the source instance. If the
            // source style is neither a dash nor an arrow style, the stroke values are still
            // copied but Style keeps its current value.
            LineDashStyle lineDashStyle = polylineDisplaySettings.Style as LineDashStyle;
            LineArrowStyle lineArrowStyle = polylineDisplaySettings.Style as LineArrowStyle;
            if (lineDashStyle != null)
                this.Style = new LineDashStyle(lineDashStyle.Option);
            else if (lineArrowStyle == null)
                return;
            else
                this.Style = new LineArrowStyle(lineArrowStyle.Option);
        }

        public override bool Equals(object obj)
        {
            PolylineDisplaySettings polylineDisplaySettings = obj as PolylineDisplaySettings;
            if (polylineDisplaySettings == null || this.StrokeOpacity != polylineDisplaySettings.StrokeOpacity || (this.StrokeColor != polylineDisplaySettings.StrokeColor || this.StrokeWeight != polylineDisplaySettings.StrokeWeight))
                return false;
            // Style comparison is left to the style type's own Equals.
            return this.Style.Equals(polylineDisplaySettings.Style);
        }
    }
}
