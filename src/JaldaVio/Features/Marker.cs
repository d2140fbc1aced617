using System;

namespace JaldaVio.Features
{
    /// <summary>
    /// A map point whose FeatureType is always Marker. Equality covers type, position and both
    /// strings.
    /// </summary>
    public class Marker : IFeature
    {
        #region Private Members

        FeatureTypeOption _featureType;
        MarkerTypeOptions _markerType;
        Double _lat;
        Double _lng;
        String _text;
        String _description;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value that determines the feature type.
        /// </summary>
        public FeatureTypeOption FeatureType
        {
            get { return _featureType; }
            private set { _featureType = value; }
        }

        /// <summary>
        /// Gets a value that determines the marker type.
        /// </summary>
        public MarkerTypeOptions MarkerType
        {
            get { return _markerType; }
            set { _markerType = value; }
        }

        /// <summary>
        /// Gets a value that determines the vertical latitude position (in degrees, from -90 to 90)
        /// </summary>
        public Double Lat
        {
            get { return _lat; }
            private set { _lat = value; }
        }

        /// <summary>
        /// Gets a value that determines the horizontal longitude position (in degrees, from -180 to 180)
        /// </summary>
        public Double Lng
        {
            get { return _lng; }
            private set { _lng = value; }
        }

        /// <summary>
        /// Gets a value that determines the marker text.
        /// </summary>
        public String Text
        {
            get { return _text; }
            internal set { _text = value; }
        }

        /// <summary>
        /// Gets a value that determines the marker description.
        /// </summary>
        public String Description
        {
            get { return _description; }
            internal set { _description = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Marker(MarkerTypeOptions markerType, Double lat, Double lng, String text, String description)
        {
            this.FeatureType = FeatureTypeOption.Marker;
            this.MarkerType = markerType;
            // Stored as given. Callers must keep Lat within -90..90 and Lng within -180..180,
            // since nothing here checks it.
            this.Lat = lat;
            this.Lng = lng;
            this.Text = text;
            this.Description = description;
        }

        #endregion

        #region Overridded Object Functions

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null or non-Marker argument yields null here, so the method returns false.
            Marker marker = obj as Marker;
            if (marker == null) { return false; }
            if (this.FeatureType != marker.FeatureType) { return false; }
            if (this.MarkerType != marker.MarkerType) { return false; }
            // Exact double comparison: 51.5 and 51.50000001 differ, and a NaN coordinate never
            // equals itself.
            if (this.Lat != marker.Lat) { return false; }
            if (this.Lng != marker.Lng) { return false; }
            // Static String.Equals treats two nulls as equal and null versus "" as unequal. Case
            // is ignored ordinally, so "Stop" equals "STOP".
            if (String.Equals(this.Text, marker.Text, StringComparison.OrdinalIgnoreCase) == false) { return false; }
            if (String.Equals(this.Description, marker.Description, StringComparison.OrdinalIgnoreCase) == false) { return false; }
            return true;
        }

        #endregion
    }
}
