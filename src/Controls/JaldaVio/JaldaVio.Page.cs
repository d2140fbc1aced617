/*
 * Carries calls between the control and its hosted map page in both directions. Outgoing calls go
 * through InvokeScript on the browser's document, and InvokeService adds an availability check in
 * front of it, so a service request fails with NoInternetException instead of reaching the page
 * when the map cannot be used. Incoming feature mouse events arrive as a layer id, an index and an
 * event name. RaiseMapFeatureMouseEvent turns them into the control's typed events.
 */
using JaldaVio.Exceptions;
using JaldaVio.FeatureLayers;
using JaldaVio.MapEvents;

namespace JaldaVio
{
    public partial class JaldaVio
    {
        #region Internal Members

        /// <summary>
        /// Calls a script function of the map page: every call from the control to the page goes through here.
        /// </summary>
        internal virtual object InvokeScript(string function, params object[] args)
        {
            // Returns what the page function returns. InvokeService ignores that value, because a
            // service's answer comes back later through the page's completion callback.
            return Browser.Document.InvokeScript(function, args);
        }

        /// <summary>
        /// Asks the map page for one of Google's services; its completion event gives the result.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        internal void InvokeService(string function, params object[] args)
        {
            // The check runs before any script, so the caller gets the exception at once rather
            // than waiting for a completion event.
            if (!IsMapAvailable)
            {
                throw new NoInternetException();
            }

            InvokeScript(function, args);
        }

        #endregion Internal Members

        #region Internal Events

        /// <summary>
        /// Raises the mouse event of a marker, icon, polyline or polygon that the page reports.
        /// </summary>
        internal void RaiseMapFeatureMouseEvent(string layerId, int index, string eventName)
        {
            // The id the page reported is resolved through FeatureLayerCollection, and the layer's
            // FeatureType then picks the event family.
            IFeatureLayer layer = FeatureLayerCollection[layerId];

            // The key joins feature type and event name, so a marker layer with eventName
            // "MouseClick" gives "MarkerMouseClick". A combination not listed raises nothing, and
            // each case casts the layer to the class its key names.
            switch (layer.FeatureType + eventName)
            {
                // Each case raises its event only when it has subscribers. It passes the control
                // as sender and the typed layer together with the feature's index.
                case "MarkerMouseMove": if (MapMarkerMouseMove != null) MapMarkerMouseMove(this, new MapMarkerMouseMoveEventArgs((MarkerLayer)layer, index)); break;
                case "MarkerMouseLeave": if (MapMakerMouseLeave != null) MapMakerMouseLeave(this, new MapMarkerMouseLeaveEventArgs((MarkerLayer)layer, index)); break;
                case "MarkerMouseClick": if (MapMarkerMouseClick != null) MapMarkerMouseClick(this, new MapMarkerMouseClickEventArgs((MarkerLayer)layer, index)); break;
                case "MarkerMouseDoubleClick": if (MapMarkerMouseDoubleClick != null) MapMarkerMouseDoubleClick(this, new MapMarkerMouseDoubleClickEventArgs((MarkerLayer)layer, index)); break;
                case "IconMouseMove": if (MapIconMouseMove != null) MapIconMouseMove(this, new MapIconMouseMoveEventArgs((IconLayer)layer, index)); break;
                case "IconMouseLeave": if (MapIconMouseLeave != null) MapIconMouseLeave(this, new MapIconMouseLeaveEventArgs((IconLayer)layer, index)); break;
                case "IconMouseClick": if (MapIconMouseClick != null) MapIconMouseClick(this, new MapIconMouseClickEventArgs((IconLayer)layer, index)); break;
                case "IconMouseDoubleClick": if (MapIconMouseDoubleClick != null) MapIconMouseDoubleClick(this, new MapIconMouseDoubleClickEventArgs((IconLayer)layer, index)); break;
                case "PolylineMouseMove": if (MapPolylineMouseMove != null) MapPolylineMouseMove(this, new MapPolylineMouseMoveEventArgs((PolylineLayer)layer, index)); break;
                case "PolylineMouseLeave": if (MapPolylineMouseLeave != null) MapPolylineMouseLeave(this, new MapPolylineMouseLeaveEventArgs((PolylineLayer)layer, index)); break;
                case "PolylineMouseClick": if (MapPolylineMouseClick != null) MapPolylineMouseClick(this, new MapPolylineMouseClickEventArgs((PolylineLayer)layer, index)); break;
                case "PolylineMouseDoubleClick": if (MapPolylineMouseDoubleClick != null) MapPolylineMouseDoubleClick(this, new MapPolylineMouseDoubleClickEventArgs((PolylineLayer)layer, index)); break;
                case "PolygonMouseMove": if (MapPolygonMouseMove != null) MapPolygonMouseMove(this, new MapPolygonMouseMoveEventArgs((PolygonLayer)layer, index)); break;
                case "PolygonMouseLeave": if (MapPolygonMouseLeave != null) MapPolygonMouseLeave(this, new MapPolygonMouseLeaveEventArgs((PolygonLayer)layer, index)); break;
                case "PolygonMouseClick": if (MapPolygonMouseClick != null) MapPolygonMouseClick(this, new MapPolygonMouseClickEventArgs((PolygonLayer)layer, index)); break;
                case "PolygonMouseDoubleClick": if (MapPolygonMouseDoubleClick != null) MapPolygonMouseDoubleClick(this, new MapPolygonMouseDoubleClickEventArgs((PolygonLayer)layer, index)); break;
            }
        }

        #endregion Internal Events
    }
}
