/*
 * Keeps a polyline layer's flags and its normal and highlight display settings, and applies each
 * change to every polyline of its collection with one call per polyline. Flag setters return early
 * on an unchanged value. The display settings setters accept only PolylineDisplaySettings, copy
 * them into the layer's own objects and then give those objects to every polyline. Unlike the icon
 * layer, this layer has no draggable flag.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features;
using JaldaVio.Features.Collections;
using System.Drawing;

namespace JaldaVio.FeatureLayers
{
    /// <summary>
    /// Represents a FeatureLayer consisting of Polylines.
    /// </summary>
    public sealed class PolylineLayer : IFeatureLayer
    {
        /// <summary>
        /// All four flags start true in the constructor.
        /// </summary>
        private bool inspectable;
        private bool clickable;
        private bool doubleClickable;
        private bool visible;
        private readonly PolylineDisplaySettings displaySettings;
        private readonly PolylineDisplaySettings highlightDisplaySettings;

        public JaldaVio Map { get; private set; }

        public FeatureTypeOption FeatureType { get; private set; }

        public string Id { get; private set; }

        public string DisplayName { get; set; }

        public bool Inspectable
        {
            get { return inspectable; }
            set
            {
                if (inspectable == value) return;
                inspectable = value;
                // Runs once per polyline, so the cost grows with the collection; an empty
                // collection makes no call.
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetPolylineInspectable(i, value);
                }
            }
        }

        public bool Clickable
        {
            get { return clickable; }
            set
            {
                if (clickable == value) return;
                clickable = value;
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetPolylineClickable(i, value);
                }
            }
        }

        public bool DoubleClickable
        {
            get { return doubleClickable; }
            set
            {
                if (doubleClickable == value) return;
                doubleClickable = value;
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetPolylineDoubleClickable(i, value);
                }
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetPolylineVisible(i, value);
                }
            }
        }

        public IDisplaySettings DisplaySettings
        {
            get { return displaySettings; }
            set
            {
                // Null or any other settings type returns silently, with nothing copied or
                // redrawn.
                var newDisplaySettings = value as PolylineDisplaySettings;
                if (newDisplaySettings == null) return;
                displaySettings.CopyFrom(newDisplaySettings);

                // Every polyline is set to the layer's normal settings, overriding any
                // per-polyline settings. Highlight settings stay as they were.
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetDisplaySettings(i, DisplayModeOption.Normal, displaySettings);
                }
            }
        }

        public IDisplaySettings HighlightDisplaySettings
        {
            get { return highlightDisplaySettings; }
            set
            {
                var newDisplaySettings = value as PolylineDisplaySettings;
                if (newDisplaySettings == null) return;
                highlightDisplaySettings.CopyFrom(newDisplaySettings);

                // Each polyline's highlight settings become the layer's; its normal settings are
                // untouched.
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetDisplaySettings(i, DisplayModeOption.Highlight, highlightDisplaySettings);
                }
            }
        }

        public PolylineCollection Collection { get; private set; }

        public object Tag { get; set; }

        /// <summary>
        /// Fields are assigned directly, so no page call is made. Collection is created last, with
        /// this layer as its owner.
        /// </summary>
        internal PolylineLayer(JaldaVio map, string id, object tag = null)
        {
            Map = map;
            FeatureType = FeatureTypeOption.Polyline;
            Id = id;
            DisplayName = id;
            inspectable = true;
            clickable = true;
            doubleClickable = true;
            visible = true;
            displaySettings = new PolylineDisplaySettings();
            // Highlighted polylines default to a dark blue stroke; every other value of both
            // settings objects is the type's default.
            highlightDisplaySettings = new PolylineDisplaySettings { StrokeColor = Color.DarkBlue };
            Collection = new PolylineCollection(this);
            Tag = tag;
        }
    }
}
