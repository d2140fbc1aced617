namespace JaldaVio.GeoData
{
    /// <summary>
    /// A point in geographical coordinates: latitude and longitude in degrees.
    /// </summary>
    public class LatLng
    {
        private double lat;
        private double lng;

        public LatLng(double lat, double lng)
        {
            this.lat = lat;
            this.lng = lng;
        }

        /// <summary>
        /// Gets the latitude in degrees, from -90 to 90.
        /// </summary>
        public double Lat
        {
            get { return lat; }
        }

        /// <summary>
        /// Gets the longitude in degrees, from -180 to 180.
        /// </summary>
        public double Lng
        {
            get { return lng; }
        }

        /// <summary>
        /// Copies the coordinates of another point.
        /// </summary>
        public void CopyFrom(LatLng latLng)
        {
            lat = latLng.Lat;
            lng = latLng.Lng;
        }
    }
}
