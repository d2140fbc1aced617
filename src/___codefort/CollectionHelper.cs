/*
 * Keeps a PolylineCollection's item list and its layer's features on the map page in step, index
 * for index. Adding, changing a path or removing changes the item list first, then makes the
 * matching CollectionUpdater call with the same index. Whole-feature calls resend the polyline
 * with both display settings and the layer's options. The Set methods change one named option on
 * the page and leave the item list alone.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features.Collections;
using JaldaVio.GeoData;
using System.Collections.Generic;

namespace ___codefort
{
    /// <summary>
    /// The page calls of a polyline collection, made through <see cref="CollectionUpdater"/>.
    /// </summary>
    internal static class CollectionHelper
    {
        internal static void AddPolyline(PolylineCollection collection, PolylineItem item)
        {
            collection.Items.Add(item);
            // The new item is sent at index Count - 1, the last index; with three items already
            // present, it goes to index 3.
            UpdatePolylineDisplaySettings(collection, collection.Count - 1);
        }

        internal static void UpdatePolylineDisplaySettings(PolylineCollection collection, int index)
        {
            PolylineItem item = collection.Items[index];
            var layer = collection.Layer;
            // Visible, Clickable, DoubleClickable and Inspectable are read from the layer at this
            // moment and sent as an anonymous object, so each resend takes the layer's current
            // options.
            CollectionUpdater.SetFeature(layer, index, item.Polyline, item.DisplayMode, item.GetDisplaySettings(DisplayModeOption.Normal), item.GetDisplaySettings(DisplayModeOption.Highlight),
                new { layer.Visible, layer.Clickable, layer.DoubleClickable, layer.Inspectable });
        }

        internal static void UpdatePolylinePath(PolylineCollection collection, int index, List<LatLng> latLngs)
        {
            // Only the stored item changes here, so the whole feature is resent afterwards with
            // SetFeature at the same index.
            collection[index].Path = latLngs;
            UpdatePolylineDisplaySettings(collection, index);
        }

        internal static void RemovePolyline(PolylineCollection collection, int index)
        {
            // The item is removed first, and RemoveFeature is then called with the same index.
            collection.Items.RemoveAt(index);
            CollectionUpdater.RemoveFeature(collection.Layer, index);
        }

        internal static void RemoveAllPolylines(PolylineCollection collection)
        {
            collection.Items.Clear();
            CollectionUpdater.RemoveAllFeatures(collection.Layer);
        }

        internal static void SetPolylineClickable(PolylineCollection collection, int index, bool clickable)
        {
            // Only the page's option changes; the item's display mode and settings stay as they
            // are.
            CollectionUpdater.SetFeatureOption(collection.Layer, index, "Clickable", clickable);
        }

        internal static void SetPolylineDoubleClickable(PolylineCollection collection, int index, bool doubleClickable)
        {
            CollectionUpdater.SetFeatureOption(collection.Layer, index, "DoubleClickable", doubleClickable);
        }

        internal static void SetPolylineInspectable(PolylineCollection collection, int index, bool inspectable)
        {
            CollectionUpdater.SetFeatureOption(collection.Layer, index, "Inspectable", inspectable);
        }

        internal static void SetPolylineVisible(PolylineCollection collection, int index, bool visible)
        {
            CollectionUpdater.SetFeatureOption(collection.Layer, index, "Visible", visible);
        }
    }
}
