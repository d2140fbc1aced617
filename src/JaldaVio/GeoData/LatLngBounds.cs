namespace JaldaVio.GeoData
{
    /// <summary>
    /// A rectangle in geographical coordinates, given by its south-west and north-east corners.
    /// </summary>
    public class LatLngBounds
    {
        private readonly LatLng southWest;
        private readonly LatLng northEast;

        public LatLngBounds(double swLat, double swLng, double neLat, double neLng)
        {
            southWest = new LatLng(swLat, swLng);
            northEast = new LatLng(neLat, neLng);
        }

        /// <summary>
        /// Gets the south-west corner.
        /// </summary>
        public LatLng SouthWest
        {
            get { return southWest; }
        }

        /// <summary>
        /// Gets the north-east corner.
        /// </summary>
        public LatLng NorthEast
        {
            get { return northEast; }
        }
    }
}
