using System;
using System.Drawing;
using JaldaVio.FeatureLayers;
using JaldaVio.GeoData;

namespace JaldaVio.MapEvents
{
    /// <summary>
    /// The mouse button of a click on the map, numbered as the page numbers it.
    /// </summary>
    public enum MapMouseButtonOption
    {
        Left,

        Middle,

        Right
    }

    /// <summary>
    /// The view of the map: its center, zoom and bounds.
    /// </summary>
    public class MapInitializedEventArgs : EventArgs
    {
        public MapInitializedEventArgs(LatLng center, int zoom, LatLngBounds bounds)
        {
            Center = center;
            Zoom = zoom;
            Bounds = bounds;
        }

        public LatLng Center { get; private set; }

        public int Zoom { get; private set; }

        public LatLngBounds Bounds { get; private set; }
    }

    /// <summary>
    /// The view of the map when it has stopped moving.
    /// </summary>
    public class MapIdleEventArgs : MapInitializedEventArgs
    {
        public MapIdleEventArgs(LatLng center, int zoom, LatLngBounds bounds) : base(center, zoom, bounds)
        {
        }
    }

    /// <summary>
    /// The new center of the map.
    /// </summary>
    public class MapCenterChangedEventArgs : EventArgs
    {
        public MapCenterChangedEventArgs(LatLng center)
        {
            Center = center;
        }

        public LatLng Center { get; private set; }
    }

    /// <summary>
    /// The new zoom of the map.
    /// </summary>
    public class MapZoomChangedEventArgs : EventArgs
    {
        public MapZoomChangedEventArgs(int zoom)
        {
            Zoom = zoom;
        }

        public int Zoom { get; private set; }
    }

    /// <summary>
    /// The new bounds of the map's viewport.
    /// </summary>
    public class MapBoundsChangedEventArgs : EventArgs
    {
        public MapBoundsChangedEventArgs(LatLngBounds bounds)
        {
            Bounds = bounds;
        }

        public LatLngBounds Bounds { get; private set; }
    }

    /// <summary>
    /// Where the mouse is on the map: in pixels of the map and in geographical coordinates.
    /// </summary>
    public class MapMouseEventArgs : EventArgs
    {
        public MapMouseEventArgs(Point point, LatLng latLng)
        {
            Point = point;
            LatLng = latLng;
        }

        public Point Point { get; private set; }

        public LatLng LatLng { get; private set; }
    }

    /// <summary>
    /// Where the mouse clicked on the map, and with which button.
    /// </summary>
    public class MapMouseClickEventArgs : MapMouseEventArgs
    {
        public MapMouseClickEventArgs(Point point, LatLng latLng, MapMouseButtonOption button) : base(point, latLng)
        {
            Button = button;
        }

        public MapMouseButtonOption Button { get; private set; }
    }

    /// <summary>
    /// A mouse event on a feature: the feature's layer and its index in the layer's collection.
    /// </summary>
    public abstract class MapFeatureEventArgs<TLayer> : EventArgs where TLayer : IFeatureLayer
    {
        protected MapFeatureEventArgs(TLayer layer, int index)
        {
            Layer = layer;
            Index = index;
        }

        public TLayer Layer { get; private set; }

        public int Index { get; private set; }
    }

    public class MapMarkerMouseMoveEventArgs : MapFeatureEventArgs<MarkerLayer> { public MapMarkerMouseMoveEventArgs(MarkerLayer layer, int index) : base(layer, index) { } }

    public class MapMarkerMouseLeaveEventArgs : MapFeatureEventArgs<MarkerLayer> { public MapMarkerMouseLeaveEventArgs(MarkerLayer layer, int index) : base(layer, index) { } }

    public class MapMarkerMouseClickEventArgs : MapFeatureEventArgs<MarkerLayer> { public MapMarkerMouseClickEventArgs(MarkerLayer layer, int index) : base(layer, index) { } }

    public class MapMarkerMouseDoubleClickEventArgs : MapFeatureEventArgs<MarkerLayer> { public MapMarkerMouseDoubleClickEventArgs(MarkerLayer layer, int index) : base(layer, index) { } }

    public class MapIconMouseMoveEventArgs : MapFeatureEventArgs<IconLayer> { public MapIconMouseMoveEventArgs(IconLayer layer, int index) : base(layer, index) { } }

    public class MapIconMouseLeaveEventArgs : MapFeatureEventArgs<IconLayer> { public MapIconMouseLeaveEventArgs(IconLayer layer, int index) : base(layer, index) { } }

    public class MapIconMouseClickEventArgs : MapFeatureEventArgs<IconLayer> { public MapIconMouseClickEventArgs(IconLayer layer, int index) : base(layer, index) { } }

    public class MapIconMouseDoubleClickEventArgs : MapFeatureEventArgs<IconLayer> { public MapIconMouseDoubleClickEventArgs(IconLayer layer, int index) : base(layer, index) { } }

    public class MapPolylineMouseMoveEventArgs : MapFeatureEventArgs<PolylineLayer> { public MapPolylineMouseMoveEventArgs(PolylineLayer layer, int index) : base(layer, index) { } }

    public class MapPolylineMouseLeaveEventArgs : MapFeatureEventArgs<PolylineLayer> { public MapPolylineMouseLeaveEventArgs(PolylineLayer layer, int index) : base(layer, index) { } }

    public class MapPolylineMouseClickEventArgs : MapFeatureEventArgs<PolylineLayer> { public MapPolylineMouseClickEventArgs(PolylineLayer layer, int index) : base(layer, index) { } }

    public class MapPolylineMouseDoubleClickEventArgs : MapFeatureEventArgs<PolylineLayer> { public MapPolylineMouseDoubleClickEventArgs(PolylineLayer layer, int index) : base(layer, index) { } }

    public class MapPolygonMouseMoveEventArgs : MapFeatureEventArgs<PolygonLayer> { public MapPolygonMouseMoveEventArgs(PolygonLayer layer, int index) : base(layer, index) { } }

    public class MapPolygonMouseLeaveEventArgs : MapFeatureEventArgs<PolygonLayer> { public MapPolygonMouseLeaveEventArgs(PolygonLayer layer, int index) : base(layer, index) { } }

    public class MapPolygonMouseClickEventArgs : MapFeatureEventArgs<PolygonLayer> { public MapPolygonMouseClickEventArgs(PolygonLayer layer, int index) : base(layer, index) { } }

    public class MapPolygonMouseDoubleClickEventArgs : MapFeatureEventArgs<PolygonLayer> { public MapPolygonMouseDoubleClickEventArgs(PolygonLayer layer, int index) : base(layer, index) { } }
}
