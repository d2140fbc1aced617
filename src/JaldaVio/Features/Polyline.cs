using System.Collections.Generic;
using JaldaVio.GeoData;

namespace JaldaVio.Features
{
    /// <summary>
    /// A line through a path of points, drawn with its layer's <see cref="DisplaySettings.PolylineDisplaySettings"/>.
    /// </summary>
    public class Polyline : IFeature
    {
        public Polyline(List<LatLng> path)
        {
            Path = path;
        }

        /// <summary>
        /// Gets a value that determines the feature type.
        /// </summary>
        public FeatureTypeOption FeatureType
        {
            get { return FeatureTypeOption.Polyline; }
        }

        /// <summary>
        /// Gets the points of the polyline.
        /// </summary>
        public List<LatLng> Path { get; internal set; }
    }
}
