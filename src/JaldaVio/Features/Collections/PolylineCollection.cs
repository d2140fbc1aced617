using ___codefort;
using JaldaVio.DisplaySettings;
using JaldaVio.FeatureLayers;
using JaldaVio.GeoData;
using System.Collections.Generic;

namespace JaldaVio.Features.Collections
{
    /// <summary>
    /// Encapsulates the add, remove, and clear behaviors for a 
    /// collection of polyline.
    /// </summary>
    public sealed class PolylineCollection : FeatureCollectionBase
    {
        /// <summary>
        /// Initializes a new instance of the PolylineCollection class.
        /// </summary>
        public PolylineCollection(PolylineLayer layer)
        {
            // Add(Polyline) reads its default styles from this layer.
            Layer = layer;
            // The collection starts empty, so Count is 0 until the first Add.
            Items = new List<PolylineItem>();
        }

        /// <summary>
        /// Returns the instance describing the associated polyline layer.
        /// </summary>
        internal PolylineLayer Layer { get; private set; }

        /// <summary>
        /// Returns the instance describing the polyline items.
        /// </summary>
        internal List<PolylineItem> Items { get; private set; }

        /// <summary>
        /// Indexer by the rendering order.
        /// </summary>
        public Polyline this[int i] { get { return Items[i].Polyline; } }

        /// <summary>
        /// Returns the number of polyline hold by the current collection.
        /// </summary>
        public int Count { get { return Items.Count; } }

        /// <summary>
        /// Returns the display settings at specific index.
        /// </summary>
        public PolylineDisplaySettings GetDisplaySettings(int index, DisplayModeOption displayMode)
        {
            // The index is in rendering order; an index outside 0 to Count - 1 throws
            // ArgumentOutOfRangeException from the list.
            return Items[index].GetDisplaySettings(displayMode);
        }

        /// <summary>
        /// Returns the display mode at specific index.
        /// </summary>
        public DisplayModeOption GetDisplayMode(int index)
        {
            return Items[index].DisplayMode;
        }

        /// <summary>
        /// Adds a polyline to the collection with default style and highlight style.
        /// </summary>
        public void Add(Polyline polyline)
        {
            // The layer's settings become this polyline's defaults; if the layer holds settings of
            // another type, these casts throw InvalidCastException.
            var displaySettings = (PolylineDisplaySettings)Layer.DisplaySettings;
            var highlightDisplaySettings = (PolylineDisplaySettings)Layer.HighlightDisplaySettings;
            // New polylines start in Normal mode and use the layer's normal and highlight
            // settings.
            var renderInfo = new PolylineItem(
                polyline, DisplayModeOption.Normal, displaySettings, highlightDisplaySettings);
            CollectionHelper.AddPolyline(this, renderInfo);
        }

        /// <summary>
        /// Adds a polyline to the collection.
        /// </summary>
        public void Add(Polyline polyline, DisplayModeOption displayMode,
            PolylineDisplaySettings displaySettings, PolylineDisplaySettings highlightDisplaySettings)
        {
            var renderInfo = new PolylineItem(
                polyline, displayMode, displaySettings, highlightDisplaySettings);
            CollectionHelper.AddPolyline(this, renderInfo);
        }

        /// <summary>
        /// Sets the polyline's settings at specific index.
        /// </summary>
        public void SetDisplaySettings(int polylineIndex, DisplayModeOption displayMode,
            PolylineDisplaySettings displaySettings)
        {
            // The item is updated before the helper call, so the refresh runs only after the item
            // holds the new settings.
            Items[polylineIndex].SetDisplaySettings(displayMode, displaySettings);
            CollectionHelper.UpdatePolylineDisplaySettings(this, polylineIndex);
        }

        /// <summary>
        /// Sets the polyline's display mode at specific index.
        /// </summary>
        public void SetDisplayMode(int polylineIndex, DisplayModeOption displayMode)
        {
            // The mode is stored on the item first, then the helper refreshes that index.
            Items[polylineIndex].DisplayMode = displayMode;
            CollectionHelper.UpdatePolylineDisplaySettings(this, polylineIndex);
        }

        /// <summary>
        /// Sets the polyline's path.
        /// </summary>
        public void SetPath(int polylineIndex, List<LatLng> latLngs)
        {
            // The path is handed straight to the helper; Items is not touched here.
            CollectionHelper.UpdatePolylinePath(this, polylineIndex, latLngs);
        }

        /// <summary>
        /// Removes the polyline at specific index.
        /// </summary>
        public void Remove(int polylineIndex)
        {
            // Removal goes through the helper; this class does not change Items itself, so the
            // index must still be valid when called.
            CollectionHelper.RemovePolyline(this, polylineIndex);
        }

        /// <summary>
        /// Removes all polyline hold by the current collection.
        /// </summary>
        public void RemoveAll()
        {
            CollectionHelper.RemoveAllPolylines(this);
        }

        /// <summary>
        /// Sets the clickable of the polyline at specific index.
        /// </summary>
        internal void SetPolylineClickable(int index, bool clickable)
        {
            CollectionHelper.SetPolylineClickable(this, index, clickable);
        }

        /// <summary>
        /// Sets the double clickable of the polyline at specific index.
        /// </summary>
        internal void SetPolylineDoubleClickable(int index, bool doubleClickable)
        {
            CollectionHelper.SetPolylineDoubleClickable(this, index, doubleClickable);
        }

        /// <summary>
        /// Sets the inspectable of the polyline at specific index.
        /// </summary>
        internal void SetPolylineInspectable(int index, bool inspectable)
        {
            CollectionHelper.SetPolylineInspectable(this, index, inspectable);
        }

        /// <summary>
        /// Sets the visibility of the polyline at specific index.
        /// </summary>
        internal void SetPolylineVisible(int index, bool visible)
        {
            CollectionHelper.SetPolylineVisible(this, index, visible);
        }
    }
}
