namespace JaldaVio.Features
{
    /// <summary>
    /// An icon on the map: an image at a location, drawn with its layer's <see cref="DisplaySettings.IconDisplaySettings"/>.
    /// </summary>
    public class Icon : IFeature
    {
        public Icon(double lat, double lng, string description)
        {
            Lat = lat;
            Lng = lng;
            Description = description;
        }

        /// <summary>
        /// Gets a value that determines the feature type.
        /// </summary>
        public FeatureTypeOption FeatureType
        {
            get { return FeatureTypeOption.Icon; }
        }

        /// <summary>
        /// Gets the latitude in degrees.
        /// </summary>
        public double Lat { get; internal set; }

        /// <summary>
        /// Gets the longitude in degrees.
        /// </summary>
        public double Lng { get; internal set; }

        /// <summary>
        /// Gets the description that the icon shows when it is inspected.
        /// </summary>
        public string Description { get; internal set; }
    }
}
