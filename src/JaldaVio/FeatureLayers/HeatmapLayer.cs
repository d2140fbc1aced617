/*
 * Keeps one heatmap's points, visibility and two display settings objects, and redraws the whole
 * heatmap on the page whenever one of their setters is used. The page holds the heatmap as a
 * single feature at index 0, so every Refresh replaces that feature rather than adding another
 * one. RemoveAll clears it from the page.
 */
using System.Collections.Generic;
using JaldaVio.DisplaySettings;
using JaldaVio.Features;
using JaldaVio.Features.Collections;
using JaldaVio.GeoData;

namespace JaldaVio.FeatureLayers
{
    /// <summary>
    /// Represents a FeatureLayer that shows the density of points as a heatmap.
    /// </summary>
    public sealed class HeatmapLayer : IFeatureLayer
    {
        private bool visible;
        private List<LatLng> points;
        private readonly HeatmapDisplaySettings displaySettings;
        private readonly HeatmapDisplaySettings highlightDisplaySettings;

        public JaldaVio Map { get; private set; }

        public FeatureTypeOption FeatureType { get; private set; }

        public string Id { get; private set; }

        public string DisplayName { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                // Setting the same value makes no page call.
                if (visible == value) return;
                visible = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the points that the heatmap shows.
        /// </summary>
        public List<LatLng> Points
        {
            // The list itself is returned, so adding to it changes nothing on the page until
            // Points is assigned again, which redraws.
            get { return points; }
            set
            {
                // There is no equality check here: assigning the same list again still redraws,
                // which is how in-place edits reach the page.
                points = value;
                Refresh();
            }
        }

        public IDisplaySettings DisplaySettings
        {
            get { return displaySettings; }
            set
            {
                // Anything but a HeatmapDisplaySettings, null included, is ignored with no redraw.
                // Otherwise its values are copied into the existing object, so the getter keeps
                // returning the same instance.
                var newDisplaySettings = value as HeatmapDisplaySettings;
                if (newDisplaySettings == null) return;
                displaySettings.CopyFrom(newDisplaySettings);
                Refresh();
            }
        }

        public IDisplaySettings HighlightDisplaySettings
        {
            get { return highlightDisplaySettings; }
            set
            {
                var newDisplaySettings = value as HeatmapDisplaySettings;
                if (newDisplaySettings == null) return;
                highlightDisplaySettings.CopyFrom(newDisplaySettings);
                Refresh();
            }
        }

        public object Tag { get; set; }

        /// <summary>
        /// Fields are set directly rather than through the setters, so nothing is sent to the page
        /// here. The heatmap first appears when a setter calls Refresh.
        /// </summary>
        internal HeatmapLayer(JaldaVio map, string id, object tag = null)
        {
            Map = map;
            FeatureType = FeatureTypeOption.Heatmap;
            Id = id;
            DisplayName = id;
            visible = true;
            points = new List<LatLng>();
            displaySettings = new HeatmapDisplaySettings();
            highlightDisplaySettings = new HeatmapDisplaySettings();
            Tag = tag;
        }

        /// <summary>
        /// Removes the heatmap from the map page.
        /// </summary>
        internal void RemoveAll()
        {
            CollectionUpdater.RemoveAllFeatures(this);
        }

        // The page draws the heatmap as the one feature of its layer.
        private void Refresh()
        {
            CollectionUpdater.SetFeature(this, 0, new { Points }, DisplayModeOption.Normal, displaySettings, highlightDisplaySettings, new { Visible });
        }
    }
}
