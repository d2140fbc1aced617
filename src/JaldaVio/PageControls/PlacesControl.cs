namespace JaldaVio
{
    /// <summary>
    /// Asks the map page for Google's places service.
    /// </summary>
    internal class PlacesControl
    {
        private readonly JaldaVio map;

        internal PlacesControl(JaldaVio map)
        {
            this.map = map;
        }

        internal void Search(string query)
        {
            map.InvokeService("searchPlaces", query);
        }

        internal void GetDetails(string placeId)
        {
            map.InvokeService("getPlaceDetails", placeId);
        }
    }
}
