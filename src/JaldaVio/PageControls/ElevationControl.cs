using System.Collections.Generic;
using JaldaVio.GeoData;
using Newtonsoft.Json;

namespace JaldaVio
{
    /// <summary>
    /// Asks the map page for Google's elevation service.
    /// </summary>
    internal class ElevationControl
    {
        private readonly JaldaVio map;

        internal ElevationControl(JaldaVio map)
        {
            this.map = map;
        }

        internal void GetElevations(List<LatLng> locations)
        {
            map.InvokeService("getElevations", JsonConvert.SerializeObject(locations));
        }
    }
}
