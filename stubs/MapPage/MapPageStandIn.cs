// Stand-in for the map page, which needs a browser engine (Mono's WebBrowser has none) and the Google Maps
// JavaScript API (not to be had here). It takes the browser's place behind the control's page seam, InvokeScript:
// it keeps the view, the options and the features, answers the services from a small gazetteer of its own, and
// calls the control's WebpageCallback the way the page's listeners do. LoadPage() does what the page does once it
// has loaded; it does not check or pass the licence.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JaldaVio.GeoData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JaldaVio.Stubs
{
    /// <summary>
    /// Keeps the map's view, options and features in fields and answers each page function inside
    /// InvokeScript, so the change, idle and service-completed callbacks reach the control
    /// synchronously, before the call returns, whereas Google Maps services answer asynchronously.
    /// </summary>
    public class MapPageStandIn : JaldaVio
    {
        // Named places: name, latitude, longitude, elevation in metres.
        private static readonly Tuple<string, double, double, double>[] Gazetteer =
        {
            Tuple.Create("Edmonton", 53.5461, -113.4938, 645.0),
            Tuple.Create("Calgary", 51.0447, -114.0719, 1045.0),
            Tuple.Create("Red Deer", 52.2681, -113.8112, 855.0),
            Tuple.Create("Banff", 51.1784, -115.5708, 1383.0),
            Tuple.Create("Jasper", 52.8737, -118.0814, 1062.0),
            Tuple.Create("Grande Prairie", 55.1707, -118.7947, 669.0),
        };

        private string mapTypeId;
        private int zoom;
        private double lat;
        private double lng;
        private Dictionary<string, bool> options;

        /// <summary>The features that the page draws, by layer Id, in the order of their collections.</summary>
        public Dictionary<string, List<JObject>> Features { get; } = new Dictionary<string, List<JObject>>();

        /// <summary>The page functions the control has called, in order.</summary>
        public List<string> Calls { get; } = new List<string>();

        public bool AutoCompleteVisible { get; private set; }

        public string MapTypeIdOnPage => mapTypeId;

        public bool GetOptionOnPage(string name) => options[name];

        public WebpageCallback Callback => (WebpageCallback)Browser.ObjectForScripting;

        /// <summary>The page has loaded: it opens the map with the control's defaults and reports that it is initialized and idle.</summary>
        public void LoadPage()
        {
            mapTypeId = "roadmap";
            zoom = 6;
            lat = 54.4;
            lng = -115;
            options = new[] { "imagery45", "doubleClickZoom", "draggable", "keyboardShortcuts", "mapTypeControl", "overviewMapControl",
                "panControl", "rotateControl", "scaleControl", "scrollwheel", "streetViewControl", "zoomControl" }.ToDictionary(name => name, name => true);
            Features.Clear();
            AutoCompleteVisible = false;
            double[] b = Bounds();
            Callback.MapInitialized(lat, lng, zoom, b[0], b[1], b[2], b[3]);
            Callback.MapIdle(lat, lng, zoom, b[0], b[1], b[2], b[3]);
        }

        /// <summary>The user chooses a place in the autocomplete box and leaves it.</summary>
        public void ChooseAutoCompletePlace(string text)
        {
            var place = Find(text);
            if (place == null)
                Callback.AutoCompleteEnd(0, 0, text, 1);
            else
                Callback.AutoCompleteEnd(place.Item2, place.Item3, Address(place), 0);
        }

        internal override object InvokeScript(string function, params object[] args)
        {
            Calls.Add(function);
            switch (function)
            {
                case "getMapTypeId": return mapTypeId;
                case "setMapTypeId": mapTypeId = (string)args[0]; return null;
                case "getZoom": return zoom;
                case "setZoom": zoom = (int)args[0]; Callback.MapZoomChanged(zoom); ViewChanged(); return null;
                case "getCenter": return Text(lat, lng);
                case "setCenter": lat = (double)args[0]; lng = (double)args[1]; Callback.MapCenterChanged(lat, lng); ViewChanged(); return null;
                case "getBounds": return Text(Bounds());
                case "getMapOption": return options[(string)args[0]];
                case "setMapOption": options[(string)args[0]] = (bool)args[1]; return null;
                case "setFeature": SetFeature((string)args[0], (int)args[1], JObject.Parse((string)args[2])); return null;
                case "setFeatureOption": Features[(string)args[0]][(int)args[1]]["Options"][(string)args[2]] = (bool)args[3]; return null;
                case "removeFeature": Features[(string)args[0]].RemoveAt((int)args[1]); return null;
                case "removeAllFeatures": Features[(string)args[0]] = new List<JObject>(); return null;
                case "geocode": Geocode((string)args[0]); return null;
                case "reverseGeocode": var nearest = Nearest((double)args[0], (double)args[1]); Callback.ReverseGeocodingCompleted(0, Json(new[] { Result(nearest) })); return null;
                case "route": Route((string)args[0], (string)args[1]); return null;
                case "getElevations": GetElevations((string)args[0]); return null;
                case "searchPlaces": SearchPlaces((string)args[0]); return null;
                case "getPlaceDetails": GetPlaceDetails((string)args[0]); return null;
                case "setAutoCompleteVisible": AutoCompleteVisible = (bool)args[0]; return null;
                default: throw new MissingMethodException("The map page has no function " + function);
            }
        }

        private void ViewChanged()
        {
            double[] b = Bounds();
            Callback.MapBoundsChanged(b[0], b[1], b[2], b[3]);
            Callback.MapIdle(lat, lng, zoom, b[0], b[1], b[2], b[3]);
        }

        // South-west and north-east corners of the browser's area at the zoom, 256 pixels spanning 360 degrees at zoom 0.
        private double[] Bounds()
        {
            // Latitude is spread at the same degrees per pixel as longitude, whereas Google Maps
            // uses the Mercator projection, where a pixel spans fewer degrees of latitude away
            // from the equator; at zoom 6 a pixel is 360/16384, about 0.022 degrees, either way.
            double degreesPerPixel = 360 / (256 * Math.Pow(2, zoom));
            double halfWidth = Browser.Width / 2.0 * degreesPerPixel, halfHeight = Browser.Height / 2.0 * degreesPerPixel;
            return new[] { lat - halfHeight, lng - halfWidth, lat + halfHeight, lng + halfWidth };
        }

        private void SetFeature(string layerId, int index, JObject feature)
        {
            if (!Features.ContainsKey(layerId))
                Features[layerId] = new List<JObject>();
            if (index == Features[layerId].Count)
                Features[layerId].Add(feature);
            else
                Features[layerId][index] = feature;
        }

        private void Geocode(string address)
        {
            var place = Find(address);
            if (place == null)
                Callback.GeocodingCompleted(1, "[]");
            else
                Callback.GeocodingCompleted(0, Json(new[] { Result(place) }));
        }

        private void Route(string origin, string destination)
        {
            var start = Find(origin);
            var end = Find(destination);
            if (start == null || end == null)
            {
                Callback.DirectionsServiceCompleted(1, "null");
                return;
            }
            // The distance is the great-circle one between the two places, not the length along
            // roads that the directions service gives; Calgary to Edmonton comes out at roughly
            // 280 km.
            int metres = (int)Math.Round(Distance(start.Item2, start.Item3, end.Item2, end.Item3));
            var leg = new { distance = new { value = metres, text = (metres / 1000.0).ToString("0.0", CultureInfo.InvariantCulture) + " km" }, start_address = Address(start), end_address = Address(end) };
            Callback.DirectionsServiceCompleted(0, Json(new { routes = new[] { new { legs = new[] { leg } } } }));
        }

        private void GetElevations(string locationsJson)
        {
            var results = JArray.Parse(locationsJson).Select(location =>
            {
                double pointLat = (double)location["Lat"], pointLng = (double)location["Lng"];
                // Each point gets the elevation of the nearest of the six gazetteer places, not
                // the terrain's elevation at that point as the elevation service gives.
                return new { elevation = Nearest(pointLat, pointLng).Item4, location = new { lat = pointLat, lng = pointLng } };
            });
            Callback.ElevationCompleted(0, Json(results));
        }

        private void SearchPlaces(string query)
        {
            // Only names of the six gazetteer places that contain the query, ignoring case, are
            // found; an empty query matches all six.
            var found = Gazetteer.Where(place => place.Item1.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0).Select(Result).ToArray();
            Callback.PlaceSearchServiceCompleted(found.Length == 0 ? 1 : 0, Json(found));
        }

        private void GetPlaceDetails(string placeId)
        {
            var place = Gazetteer.FirstOrDefault(p => PlaceId(p) == placeId);
            if (place == null)
                Callback.PlaceDetailsServiceCompleted(6, "null");
            else
                Callback.PlaceDetailsServiceCompleted(0, Json(Result(place)));
        }

        private static Tuple<string, double, double, double> Find(string name)
        {
            return Gazetteer.FirstOrDefault(place => string.Equals(place.Item1, name, StringComparison.OrdinalIgnoreCase));
        }

        private static Tuple<string, double, double, double> Nearest(double pointLat, double pointLng)
        {
            return Gazetteer.OrderBy(place => Distance(pointLat, pointLng, place.Item2, place.Item3)).First();
        }

        // Great-circle distance in metres.
        private static double Distance(double lat1, double lng1, double lat2, double lng2)
        {
            double toRadians = Math.PI / 180, dLat = (lat2 - lat1) * toRadians, dLng = (lng2 - lng1) * toRadians;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1 * toRadians) * Math.Cos(lat2 * toRadians) * Math.Pow(Math.Sin(dLng / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(a));
        }

        private static object Result(Tuple<string, double, double, double> place)
        {
            return new { name = place.Item1, formatted_address = Address(place), place_id = PlaceId(place), geometry = new { location = new { lat = place.Item2, lng = place.Item3 } } };
        }

        private static string Address(Tuple<string, double, double, double> place) => place.Item1 + ", AB, Canada";

        private static string PlaceId(Tuple<string, double, double, double> place) => "place-" + place.Item1.ToLowerInvariant().Replace(' ', '-');

        private static string Json(object value) => JsonConvert.SerializeObject(value);

        private static string Text(params double[] numbers) => string.Join(",", numbers.Select(n => n.ToString("R", CultureInfo.InvariantCulture)));
    }
}
