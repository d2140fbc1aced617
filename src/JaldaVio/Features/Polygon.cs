using System.Collections.Generic;
using JaldaVio.GeoData;

namespace JaldaVio.Features
{
    /// <summary>
    /// A closed area bounded by a path of points, drawn with its layer's <see cref="DisplaySettings.PolygonDisplaySettings"/>.
    /// </summary>
    public class Polygon : IFeature
    {
        public Polygon(List<LatLng> path)
        {
            Path = path;
        }

        /// <summary>
        /// Gets a value that determines the feature type.
        /// </summary>
        public FeatureTypeOption FeatureType
        {
            get { return FeatureTypeOption.Polygon; }
        }

        /// <summary>
        /// Gets the points of the polygon.
        /// </summary>
        public List<LatLng> Path { get; internal set; }
    }
}
