/*
 * Holds one layer's marker-wide flags and its normal and highlight display settings, and pushes
 * each change down to every marker in its MarkerCollection by index. Each flag setter returns
 * early when the value is unchanged; otherwise it stores the value and applies it to indexes 0
 * through Count - 1. The two settings setters copy the new values into the layer's own instances,
 * then hand each marker the sub-settings for its marker type through a setter table. The
 * constructor turns all flags on, makes the highlight fill yellow for four pin types, and creates
 * the collection last.
 */
using ___codefort;
using JaldaVio.DisplaySettings;
using JaldaVio.Features;
using JaldaVio.Features.Collections;
using JaldaVio.Features.Markers;
using System.Drawing;

namespace JaldaVio.FeatureLayers
{
    /// <summary>       
    /// Represents a FeatureLayer consisting of Markers.            
    /// </summary> 
    public sealed class MarkerLayer : IFeatureLayer
    {
        /// <summary>
        /// Backing fields for the layer-wide flags, all set to true by the constructor; each holds
        /// the value its property setter last applied to the whole collection.
        /// </summary>
        private bool descriptionVisibility;
        private bool inspectable;
        private bool clickable;
        private bool doubleClickable;
        private bool visible;
        /// <summary>
        /// Readonly: the settings setters copy into this same instance rather than replacing it, so
        /// an object returned earlier by the getter keeps showing later changes.
        /// </summary>
        private readonly MarkerDisplaySettings displaySettings;
        private readonly MarkerDisplaySettings highlightDisplaySettings;

        /// <summary>
        /// Returns the instance describing the layer's parent map.
        /// </summary>
        public JaldaVio Map { get; private set; }

        /// <summary>
        /// Returns the collection's feature type.
        /// </summary>
        public FeatureTypeOption FeatureType { get; private set; }

        /// <summary>
        /// Returns the collection's unique identifier.
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Gets or sets the collection's display name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the description visibility.
        /// </summary>
        public bool ShowDescription
        {
            get { return descriptionVisibility; }
            set
            {
                // An unchanged value skips the loop, so setting true on a layer that is already
                // true makes no per-marker calls, even with thousands of markers.
                if (descriptionVisibility == value) return;
                descriptionVisibility = value;
                // With an empty collection, only the field changes; markers added later are not
                // touched by this loop.
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetShowDescription(i, value);
                }
            }
        }

        /// <summary>
        /// Same pattern as ShowDescription: skip if unchanged, store, then apply to every index.
        /// </summary>
        public bool Inspectable
        {
            get { return inspectable; }
            set
            {
                if (inspectable == value) return;
                inspectable = value;
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetInspectable(i, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the marker's clickable.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the marker's DoubleClickable value.
        /// </summary>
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

        /// <summary>
        /// Gets or sets the collection's visibility.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                for (int i = 0; i < Collection.Count; i++)
                {
                    Collection.SetVisibility(i, value);
                }
            }
        }

        public IDisplaySettings DisplaySettings
        {
            get { return displaySettings; }
            set
            {
                var newDisplaySettings = value as MarkerDisplaySettings;
                // A null value or one of another settings type is ignored, with no error, no copy
                // and no per-marker update.
                if (newDisplaySettings == null) return;
                displaySettings.CopyFrom(newDisplaySettings);

                for (int i = 0; i < Collection.Count; i++)
                {
                    // The marker's type picks both the sub-settings and the setter, since the
                    // table is indexed by the enum's integer value. For example, an IconPin marker
                    // gets displaySettings[MarkerTypeOption.IconPin] through entry
                    // (int)MarkerTypeOption.IconPin in Normal mode.
                    MarkerTypeOption markerType = Collection[i].MarkerType;
                    DynamicMarkerDisplaySettings dynamicMarkerDisplaySettings =
                        displaySettings[markerType];
                    Collection.MarkerDisplaySettingsSetter[(int) markerType](
                        i, DisplayModeOption.Normal, dynamicMarkerDisplaySettings);
                }
            }
        }

        public IDisplaySettings HighlightDisplaySettings
        {
            get { return highlightDisplaySettings; }
            set
            {
                var newDisplaySettings = value as MarkerDisplaySettings;
                if (newDisplaySettings == null) return;
                highlightDisplaySettings.CopyFrom(newDisplaySettings);

                for (int i = 0; i < Collection.Count; i++)
                {
                    // Same per-type dispatch as DisplaySettings, but each marker is updated in
                    // Highlight mode with the highlight sub-settings.
                    MarkerTypeOption markerType = Collection[i].MarkerType;
                    DynamicMarkerDisplaySettings dynamicMarkerDisplaySettings =
                        highlightDisplaySettings[markerType];
                    Collection.MarkerDisplaySettingsSetter[(int) markerType](
                        i, DisplayModeOption.Highlight, dynamicMarkerDisplaySettings);
                }
            }
        }

        public MarkerCollection Collection { get; private set; }

        public object Tag { get; set; }

        /// <summary>
        /// DisplayName starts out equal to id, and tag defaults to null.
        /// </summary>
        internal MarkerLayer(JaldaVio map, string id, object tag = null)
        {
            Map = map;
            FeatureType = FeatureTypeOption.Marker;
            Id = id;
            DisplayName = id;
            descriptionVisibility = true;
            inspectable = true;
            clickable = true;
            doubleClickable = true;
            visible = true;
            displaySettings = new MarkerDisplaySettings();
            highlightDisplaySettings = new MarkerDisplaySettings();
            // The highlight settings differ from a fresh MarkerDisplaySettings only in the yellow
            // fill for these four pin types.
            highlightDisplaySettings[MarkerTypeOption.DotPin].FillColor = Color.Yellow;
            highlightDisplaySettings[MarkerTypeOption.CharPin].FillColor = Color.Yellow;
            highlightDisplaySettings[MarkerTypeOption.IconPin].FillColor = Color.Yellow;
            highlightDisplaySettings[MarkerTypeOption.TextPin].FillColor = Color.Yellow;
            Collection = new MarkerCollection(this);
            Tag = tag;
        }
    }
}
