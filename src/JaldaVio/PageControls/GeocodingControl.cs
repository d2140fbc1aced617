/*
 * Passes geocoding requests to the map page by naming a page service through the map's
 * InvokeService; no result comes back from these calls.
 */
using JaldaVio.GeoData;

namespace JaldaVio
{
    /// <summary>
    /// Asks the map page for Google's geocoding service.
    /// </summary>
    internal class GeocodingControl
    {
        private readonly JaldaVio map;

        internal GeocodingControl(JaldaVio map)
        {
            this.map = map;
        }

        internal void Geocode(string address)
        {
            map.InvokeService("geocode", address);
        }

        internal void ReverseGeocode(LatLng location)
        {
            // The point is sent as two separate numbers, latitude first, not as one object.
            map.InvokeService("reverseGeocode", location.Lat, location.Lng);
        }
    }
}
