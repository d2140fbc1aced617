/*
 * Receives calls from the map page's script and hands each one, with its arguments unchanged, to
 * the matching Raise method of the JaldaVio control it was built for. Being ComVisible lets the
 * browser's script reach its public methods by name, so renaming one or reordering its parameters
 * changes what the page must call. Map state, mouse and feature events are passed on at once. The
 * completion methods deliver the answers to requests that InvokeService sent to the page.
 */
using System.Runtime.InteropServices;

namespace JaldaVio
{
    /// <summary>
    /// The object that the map page calls through window.external: one method per call, each raising the control's event.
    /// </summary>
    [ComVisible(true)]
    public class WebpageCallback
    {
        /// <summary>
        /// The control whose events are raised; it is set once at construction and used by every
        /// callback.
        /// </summary>
        private readonly JaldaVio map;

        /// <summary>
        /// Internal, so only the library builds it, tied to a single control.
        /// </summary>
        internal WebpageCallback(JaldaVio map)
        {
            this.map = map;
        }

        /// <summary>
        /// Passes the center, the zoom and the south-west and north-east corners of the visible
        /// bounds.
        /// </summary>
        public void MapInitialized(double centerLat, double centerLng, int zoom, double swLat, double swLng, double neLat, double neLng)
        {
            map.RaiseMapInitializedEvent(centerLat, centerLng, zoom, swLat, swLng, neLat, neLng);
        }

        /// <summary>
        /// Takes the same seven values as MapInitialized, in the same order.
        /// </summary>
        public void MapIdle(double centerLat, double centerLng, int zoom, double swLat, double swLng, double neLat, double neLng)
        {
            map.RaiseMapIdleEvent(centerLat, centerLng, zoom, swLat, swLng, neLat, neLng);
        }

        public void MapCenterChanged(double centerLat, double centerLng)
        {
            map.RaiseMapCenterChangedEvent(centerLat, centerLng);
        }

        public void MapZoomChanged(int zoom)
        {
            map.RaiseMapZoomChangedEvent(zoom);
        }

        public void MapBoundsChanged(double swLat, double swLng, double neLat, double neLng)
        {
            map.RaiseMapBoundsChangedEvent(swLat, swLng, neLat, neLng);
        }

        public void MapMouseMove(double x, double y, double lat, double lng)
        {
            map.RaiseMapMouseMoveEvent(x, y, lat, lng);
        }

        public void MapMouseUp(double x, double y, double lat, double lng)
        {
            map.RaiseMapMouseUpEvent(x, y, lat, lng);
        }

        public void MapMouseDown(double x, double y, double lat, double lng)
        {
            map.RaiseMapMouseDownEvent(x, y, lat, lng);
        }

        /// <summary>
        /// Unlike the other mouse callbacks, the click also passes a button number.
        /// </summary>
        public void MapMouseClick(double x, double y, double lat, double lng, int button)
        {
            map.RaiseMapMouseClickEvent(x, y, lat, lng, button);
        }

        public void MapMouseDoubleClick(double x, double y, double lat, double lng)
        {
            map.RaiseMapMouseDoubleClickEvent(x, y, lat, lng);
        }

        /// <summary>
        /// A mouse event on a feature: MouseMove, MouseLeave, MouseClick or MouseDoubleClick.
        /// </summary>
        public void FeatureMouseEvent(string layerId, int index, string eventName)
        {
            // The layer id and index go on to RaiseMapFeatureMouseEvent, which joins the layer's
            // feature type with eventName to pick the event. A name it does not list raises
            // nothing.
            map.RaiseMapFeatureMouseEvent(layerId, index, eventName);
        }

        /// <summary>
        /// Completes a geocoding request that was sent through InvokeService; status and result are
        /// passed on as they came.
        /// </summary>
        public void GeocodingCompleted(int status, string result)
        {
            map.RaiseMapGeocodingCompletedEvent(status, result);
        }

        public void ReverseGeocodingCompleted(int status, string result)
        {
            map.RaiseMapReverseGeocodingCompletedEvent(status, result);
        }

        public void DirectionsServiceCompleted(int status, string result)
        {
            map.RaiseMapDirectionsServiceCompletedEvent(status, result);
        }

        /// <summary>
        /// Unlike the other completions, the place comes back already split into coordinates and an
        /// address, with the status last.
        /// </summary>
        public void AutoCompleteEnd(double lat, double lng, string formattedAddress, int status)
        {
            map.RaiseMapAutoCompleteEndEvent(lat, lng, formattedAddress, status);
        }

        public void ElevationCompleted(int status, string result)
        {
            map.RaiseMapElevationCompletedEvent(status, result);
        }

        public void PlaceSearchServiceCompleted(int status, string result)
        {
            map.RaiseMapPlaceSearchServiceCompletedEvent(status, result);
        }

        public void PlaceDetailsServiceCompleted(int status, string result)
        {
            map.RaiseMapPlaceDetailsServiceCompletedEvent(status, result);
        }
    }
}
