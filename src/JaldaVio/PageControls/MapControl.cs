/*
 * Reads and sets the map page's view by calling named page functions through the map's
 * InvokeScript and converting their replies: map type by case-insensitive enum name, zoom as an
 * integer, center and bounds from comma-separated number text. The picture is drawn from the
 * browser control, not asked of the page.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using JaldaVio.GeoData;

namespace JaldaVio
{
    /// <summary>
    /// Reads and sets the view of the map page: its type, zoom, center and bounds.
    /// </summary>
    internal class MapControl
    {
        private readonly JaldaVio map;

        internal MapControl(JaldaVio map)
        {
            this.map = map;
        }

        internal MapTypeIdOption GetMapTypeId()
        {
            // Parsing ignores case, so it accepts the lower-case names that SetMapTypeId sends; a
            // name outside the enum throws.
            return (MapTypeIdOption)Enum.Parse(typeof(MapTypeIdOption), (string)map.InvokeScript("getMapTypeId"), true);
        }

        internal void SetMapTypeId(MapTypeIdOption mapTypeId)
        {
            map.InvokeScript("setMapTypeId", mapTypeId.ToString().ToLowerInvariant());
        }

        internal int GetZoom()
        {
            return Convert.ToInt32(map.InvokeScript("getZoom"));
        }

        internal void SetZoom(int zoom)
        {
            map.InvokeScript("setZoom", zoom);
        }

        internal LatLng GetCenter()
        {
            double[] center = GetNumbers("getCenter");
            // The reply is read as latitude then longitude; fewer than two numbers throw an index
            // error.
            return new LatLng(center[0], center[1]);
        }

        internal void SetCenter(LatLng center)
        {
            map.InvokeScript("setCenter", center.Lat, center.Lng);
        }

        internal LatLngBounds GetBounds()
        {
            double[] bounds = GetNumbers("getBounds");
            // The order is south-west latitude and longitude, then north-east latitude and
            // longitude, as the LatLngBounds constructor takes them.
            return new LatLngBounds(bounds[0], bounds[1], bounds[2], bounds[3]);
        }

        /// <summary>
        /// Gets a picture of the map as the browser shows it.
        /// </summary>
        internal Bitmap GetImage()
        {
            var image = new Bitmap(map.Browser.Width, map.Browser.Height);
            map.Browser.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
            return image;
        }

        // The page gives numbers as one comma-separated text.
        private double[] GetNumbers(string function)
        {
            // Invariant culture keeps the dot as decimal point on any locale, so "1.5,2" gives
            // {1.5, 2}.
            return ((string)map.InvokeScript(function)).Split(',').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
