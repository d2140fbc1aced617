using System;
using System.Drawing;
using JaldaVio.Styles;

namespace JaldaVio.DisplaySettings
{
    public class PolylineDisplaySettings : IDisplaySettings
    {
        private Color mE;
        private double mD;
        private int mC;
        private IStyle pL;

        public Color StrokeColor
        {
            get
            {
                return this.mE;
            }
            set
            {
                this.mE = value;
            }
        }

        public double StrokeOpacity
        {
            get
            {
                return this.mD;
            }
            set
            {
                if (value >= 0.0 && value <= 1.0)
                    this.mD = value;
                else
                    this.mD = 1.0;
            }
        }

        public int StrokeWeight
        {
            get
            {
                return this.mC;
            }
            set
            {
                if (value >= 1 && value <= 100)
                    this.mC = value;
                else
                    this.mC = 4;
            }
        }

        public IStyle Style
        {
            get
            {
                return this.pL;
            }
            set
            {
                this.pL = value;
            }
        }

        public PolylineDisplaySettings()
        {
            this.StrokeColor = Color.Red;
            this.StrokeOpacity = 1.0;
            this.StrokeWeight = 4;
            this.Style = (IStyle)new LineDashStyle(DashStyleOption.Solid);
        }

        public void CopyFrom(object obj)
        {
            PolylineDisplaySettings polylineDisplaySettings = obj as PolylineDisplaySettings;
            if (polylineDisplaySettings == null)
                return;
            this.StrokeColor = polylineDisplaySettings.StrokeColor;
            this.StrokeOpacity = polylineDisplaySettings.StrokeOpacity;
            this.StrokeWeight = polylineDisplaySettings.StrokeWeight;
            LineDashStyle lineDashStyle = polylineDisplaySettings.Style as LineDashStyle;
            LineArrowStyle lineArrowStyle = polylineDisplaySettings.Style as LineArrowStyle;
            if (lineDashStyle != null)
                this.Style = (IStyle)new LineDashStyle(lineDashStyle.Option);
            else if (lineArrowStyle == null)
                return;
            else
                this.Style = (IStyle)new LineArrowStyle(lineArrowStyle.Option);
        }

        public override bool Equals(object obj)
        {
            PolylineDisplaySettings polylineDisplaySettings = obj as PolylineDisplaySettings;
            if (polylineDisplaySettings == null || this.StrokeOpacity != polylineDisplaySettings.StrokeOpacity || (this.StrokeColor != polylineDisplaySettings.StrokeColor || this.StrokeWeight != polylineDisplaySettings.StrokeWeight))
                return false;
            return this.Style.Equals((object)polylineDisplaySettings.Style);
        }
    }
}
