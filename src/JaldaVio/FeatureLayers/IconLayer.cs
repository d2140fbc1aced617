/*
 * Holds the layer-wide flags and display settings of an icon layer and pushes each change to every
 * icon of its collection. Each flag setter skips an unchanged value, stores the new one, then
 * sends one option call per icon. The display settings setters copy the given values into the
 * layer's own objects and then hand those objects to every icon. The collection is created last in
 * the constructor with this layer as its owner, and icons it redraws take their flags from here.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features;
using JaldaVio.Features.Collections;

namespace JaldaVio.FeatureLayers
{
    /// <summary>
    /// Represents a FeatureLayer consisting of Icons.
    /// </summary>
    public sealed class IconLayer : IFeatureLayer
    {
        /// <summary>
        /// Inspectable, clickable, double-clickable and visible start true. Draggable is never set
        /// in the constructor, so it starts false.
        /// </summary>
        private bool inspectable;
        private bool clickable;
        private bool doubleClickable;
        private bool visible;
        private bool draggable;
        private readonly IconDisplaySettings displaySettings;
        private readonly IconDisplaySettings highlightDisplaySettings;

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
                // This makes one page call per icon: with 200 icons a change makes 200 calls, and
                // an empty collection makes none.
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetInspectable(i, value);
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
                    Collection.SetClickable(i, value);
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
                    Collection.SetDoubleClickable(i, value);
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
                    Collection.SetVisible(i, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the icons can be dragged on the map.
        /// </summary>
        public bool Draggable
        {
            get { return draggable; }
            set
            {
                if (draggable == value) return;
                draggable = value;
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetDraggable(i, value);
                }
            }
        }

        public IDisplaySettings DisplaySettings
        {
            get { return displaySettings; }
            set
            {
                // Only IconDisplaySettings are taken; anything else, null included, returns
                // without touching the icons.
                var newDisplaySettings = value as IconDisplaySettings;
                if (newDisplaySettings == null) return;
                // Values are copied into the existing object, so the getter keeps returning the
                // same instance.
                displaySettings.CopyFrom(newDisplaySettings);

                for (int i = 0; i < Collection.Count; i++)
                {
                    // Every icon gets the layer's normal settings, replacing any per-icon settings
                    // it had. The highlight settings are left as they were.
                    Collection.SetDisplaySettings(i, DisplayModeOption.Normal, displaySettings);
                }
            }
        }

        public IDisplaySettings HighlightDisplaySettings
        {
            get { return highlightDisplaySettings; }
            set
            {
                var newDisplaySettings = value as IconDisplaySettings;
                if (newDisplaySettings == null) return;
                highlightDisplaySettings.CopyFrom(newDisplaySettings);

                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetDisplaySettings(i, DisplayModeOption.Highlight, highlightDisplaySettings);
                }
            }
        }

        public IconCollection Collection { get; private set; }

        public object Tag { get; set; }

        /// <summary>
        /// The fields are set directly, not through the setters, which would loop over Collection
        /// before it exists. Nothing is sent to the page here.
        /// </summary>
        internal IconLayer(JaldaVio map, string id, object tag = null)
        {
            Map = map;
            FeatureType = FeatureTypeOption.Icon;
            Id = id;
            DisplayName = id;
            inspectable = true;
            clickable = true;
            doubleClickable = true;
            visible = true;
            displaySettings = new IconDisplaySettings();
            highlightDisplaySettings = new IconDisplaySettings();
            Collection = new IconCollection(this);
            Tag = tag;
        }
    }
}
