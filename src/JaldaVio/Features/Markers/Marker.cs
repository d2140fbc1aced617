namespace JaldaVio.Features.Markers
{
    /// <summary>
    /// A pin at a location on the map; each kind of pin is a subclass.
    /// </summary>
    public abstract class Marker : IFeature
    {
        protected Marker(MarkerTypeOption markerType, double lat, double lng, string description)
        {
            MarkerType = markerType;
            Lat = lat;
            Lng = lng;
            Description = description;
        }

        /// <summary>
        /// Gets a value that determines the feature type.
        /// </summary>
        public FeatureTypeOption FeatureType
        {
            get { return FeatureTypeOption.Marker; }
        }

        /// <summary>
        /// Gets the kind of pin.
        /// </summary>
        public MarkerTypeOption MarkerType { get; private set; }

        /// <summary>
        /// Gets the latitude in degrees.
        /// </summary>
        public double Lat { get; internal set; }

        /// <summary>
        /// Gets the longitude in degrees.
        /// </summary>
        public double Lng { get; internal set; }

        /// <summary>
        /// Gets the description that the marker shows when its layer shows descriptions.
        /// </summary>
        public string Description { get; internal set; }
    }

    /// <summary>
    /// A pin drawn as a dot.
    /// </summary>
    public class DotPin : Marker
    {
        public DotPin(double lat, double lng, string description) : base(MarkerTypeOption.DotPin, lat, lng, description)
        {
        }
    }

    /// <summary>
    /// A pin labelled with one character.
    /// </summary>
    public class CharPin : Marker
    {
        public CharPin(double lat, double lng, char character, string description) : base(MarkerTypeOption.CharPin, lat, lng, description)
        {
            Character = character;
        }

        public char Character { get; private set; }
    }

    /// <summary>
    /// A pin that shows an icon image.
    /// </summary>
    public class IconPin : Marker
    {
        public IconPin(double lat, double lng, string iconImagePath, string description) : base(MarkerTypeOption.IconPin, lat, lng, description)
        {
            IconImagePath = iconImagePath;
        }

        public string IconImagePath { get; private set; }
    }

    /// <summary>
    /// A pin labelled with a text.
    /// </summary>
    public class TextPin : Marker
    {
        public TextPin(double lat, double lng, string text, string description) : base(MarkerTypeOption.TextPin, lat, lng, description)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
