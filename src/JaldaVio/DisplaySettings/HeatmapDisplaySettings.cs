using JaldaVio.GoogleData;
using System.Collections.Generic;
using System.Linq;

namespace JaldaVio.DisplaySettings
{
    /// <summary>
    /// Stores visual settings for drawing a heatmap.
    /// </summary>
    public class HeatmapDisplaySettings : IDisplaySettings
    {
        readonly List<Rgba> _gradient = new List<Rgba>();
        /// <summary>
        /// The colors of the heatmap from the lowest to the highest intensity; empty for Google's own gradient.
        /// </summary>
        public List<Rgba> Gradient
        {
            get { return _gradient; }
        }

        double _opacity;
        /// <summary>
        /// The opacity of the heatmap between 0.0 and 1.0
        /// </summary>
        public double Opacity
        {
            get { return _opacity; }
            set
            {
                if (value < 0.0 || value > 1.0)
                    _opacity = 0.6;
                else
                    _opacity = value;
            }
        }

        int _radius;
        /// <summary>
        /// The radius of influence of each data point, in pixels.
        /// </summary>
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (value < 1 || value > 100)
                    _radius = 10;
                else
                    _radius = value;
            }
        }

        public HeatmapDisplaySettings()
        {
            Opacity = 0.6;
            Radius = 10;
        }

        public void CopyFrom(object obj)
        {
            HeatmapDisplaySettings rhs = obj as HeatmapDisplaySettings;

            if (rhs == null)
                return;

            var gradient = rhs.Gradient.ToArray();
            Gradient.Clear();
            Gradient.AddRange(gradient);
            Opacity = rhs.Opacity;
            Radius = rhs.Radius;
        }

        public override bool Equals(object obj)
        {
            HeatmapDisplaySettings rhs = obj as HeatmapDisplaySettings;

            if (rhs == null)
                return false;

            return Gradient.SequenceEqual(rhs.Gradient) && Opacity == rhs.Opacity && Radius == rhs.Radius;
        }

        public override int GetHashCode()
        {
            return Opacity.GetHashCode() ^ Radius;
        }
    }
}
