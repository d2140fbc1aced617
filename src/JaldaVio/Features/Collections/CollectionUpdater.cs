/*
 * Mirrors feature collection changes onto the map page by calling its script functions, always
 * passing the layer Id first. Icon changes update the collection's list and then either redraw the
 * changed icon with SetFeature or send a single option or removal. Marker and polygon collections
 * call the page methods directly. SetFeature serializes the feature, its display mode, both
 * settings objects and the layer flags into one JSON text through PageValueConverter. Invoke drops
 * every call while the map is not available, so nothing is queued for later.
 */
namespace JaldaVio.Features.Collections
{
    #region

    using global::JaldaVio.DisplaySettings;
    using global::JaldaVio.FeatureLayers;
    using global::JaldaVio.GoogleData;
    using global::JaldaVio.Styles;
    using Newtonsoft.Json;
    using System;
    using System.Drawing;
    using System.Linq;

    #endregion

    /// <summary>
    /// The page calls of the feature collections; each is made only while the map is available.
    /// </summary>
    internal static class CollectionUpdater
    {
        #region Icon Collection

        /// <summary>
        /// The icon is appended before the refresh, so Count - 1 is its index. For example, with 3
        /// icons already present the new one becomes index 3, which SetFeature adds at the end.
        /// </summary>
        internal static void Add(IconCollection collection, IconEntry entry)
        {
            collection.Icons.Add(entry);
            Refresh(collection, collection.Count - 1);
        }

        internal static void Refresh(IconCollection collection, int index)
        {
            IconEntry entry = collection.Icons[index];
            IconLayer layer = collection.Layer;
            // The options are the layer's flags, not the icon's, so every icon is drawn with the
            // layer's current Visible, Clickable, DoubleClickable, Inspectable and Draggable.
            SetFeature(layer, index, entry.Icon, entry.DisplayMode, entry.GetDisplaySettings(DisplayModeOption.Normal), entry.GetDisplaySettings(DisplayModeOption.Highlight),
                new { layer.Visible, layer.Clickable, layer.DoubleClickable, layer.Inspectable, layer.Draggable });
        }

        internal static void SetOptions(IconCollection collection, int index, string description)
        {
            // Description is set on the icon returned by the collection's indexer, then the whole
            // icon is redrawn.
            collection[index].Description = description;
            Refresh(collection, index);
        }

        internal static void SetLocation(IconCollection collection, int index, double lat, double lng)
        {
            collection[index].Lat = lat;
            collection[index].Lng = lng;
            Refresh(collection, index);
        }

        internal static void Remove(IconCollection collection, int index)
        {
            // After RemoveAt, later icons move down one index locally, and the same index is sent
            // to the page.
            collection.Icons.RemoveAt(index);
            RemoveFeature(collection.Layer, index);
        }

        internal static void RemoveAll(IconCollection collection)
        {
            collection.Icons.Clear();
            RemoveAllFeatures(collection.Layer);
        }

        internal static void SetInspectable(IconCollection collection, int index, bool value)
        {
            SetFeatureOption(collection.Layer, index, "Inspectable", value);
        }

        internal static void SetClickable(IconCollection collection, int index, bool value)
        {
            SetFeatureOption(collection.Layer, index, "Clickable", value);
        }

        internal static void SetDoubleClickable(IconCollection collection, int index, bool value)
        {
            SetFeatureOption(collection.Layer, index, "DoubleClickable", value);
        }

        internal static void SetVisible(IconCollection collection, int index, bool value)
        {
            SetFeatureOption(collection.Layer, index, "Visible", value);
        }

        internal static void SetDraggable(IconCollection collection, int index, bool value)
        {
            SetFeatureOption(collection.Layer, index, "Draggable", value);
        }

        #endregion

        #region Page Calls

        /// <summary>
        /// Draws the feature at an index of a layer: adds it at the end, or replaces the one there.
        /// </summary>
        internal static void SetFeature(IFeatureLayer layer, int index, object feature, DisplayModeOption displayMode, IDisplaySettings displaySettings, IDisplaySettings highlightDisplaySettings, object options)
        {
            // DisplaySettings is sent as a two-item array, normal first and highlight second,
            // matching DisplayModeOption's values 0 and 1.
            var drawing = new { layer.FeatureType, Feature = feature, DisplayMode = displayMode, DisplaySettings = new[] { displaySettings, highlightDisplaySettings }, Options = options };
            Invoke(layer, "setFeature", index, JsonConvert.SerializeObject(drawing, new PageValueConverter()));
        }

        /// <summary>
        /// Sets one of the options (Visible, Clickable, DoubleClickable, Inspectable, Draggable, ShowDescription) of a feature.
        /// </summary>
        internal static void SetFeatureOption(IFeatureLayer layer, int index, string name, bool value)
        {
            // Option values go to the page as plain arguments, not as JSON.
            Invoke(layer, "setFeatureOption", index, name, value);
        }

        internal static void RemoveFeature(IFeatureLayer layer, int index)
        {
            Invoke(layer, "removeFeature", index);
        }

        internal static void RemoveAllFeatures(IFeatureLayer layer)
        {
            Invoke(layer, "removeAllFeatures");
        }

        private static void Invoke(IFeatureLayer layer, string function, params object[] args)
        {
            if (layer.Map.IsMapAvailable)
            {
                // The layer Id is put before the other arguments: RemoveFeature on a layer with Id
                // "roads" and index 3 calls removeFeature with ("roads", 3).
                layer.Map.InvokeScript(function, new object[] { layer.Id }.Concat(args).ToArray());
            }
        }

        // Writes colors as #rrggbb, and gradient colors and polyline styles as their text.
        private class PageValueConverter : JsonConverter
        {
            public override bool CanRead
            {
                // With CanRead false the serializer does not use ReadJson, so this converter only
                // writes.
                get { return false; }
            }

            public override bool CanConvert(Type objectType)
            {
                // Applies to Color, Rgba and any IStyle implementation; all other values use the
                // default serialization.
                return objectType == typeof(Color) || objectType == typeof(Rgba) || typeof(IStyle).IsAssignableFrom(objectType);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                if (value is Color)
                {
                    Color color = (Color)value;
                    // Alpha is dropped: a color with R 255, G 0 and B 128 becomes "#ff0080".
                    writer.WriteValue(string.Format("#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B));
                }
                else
                {
                    // Rgba and IStyle values are written as the text returned by their ToString.
                    writer.WriteValue(value.ToString());
                }
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }

        #endregion
    }
}
