/*
 * Keeps the markers of one marker layer and keeps the page in step with that list. Each marker is
 * wrapped in a profile that holds its display mode and its normal and highlight settings. Every
 * change to a marker's data, mode or settings updates the profile and then redraws that marker at
 * the same index through CollectionUpdater.SetFeature. Removals and option flags are sent without
 * a redraw. Indices are list positions, so removing a marker shifts every later one down by one.
 */
namespace JaldaVio.Features.Collections
{
    #region

    using global::JaldaVio.DisplaySettings;
    using global::JaldaVio.FeatureLayers;
    using global::JaldaVio.Features.Markers;
    using System;
    using System.Collections.Generic;
    using ___codefort;

    #endregion

    /// <summary>
    /// A collection of markers that belong to a marker layer
    /// </summary>
    public sealed class MarkerCollection : FeatureCollectionBase
    {
        #region Constructors

        public MarkerCollection(MarkerLayer layer)
        {
            Layer = layer;
            Markers = new List<MarkerDisplayProfile>();
            // All four entries are the same SetDisplaySettings method, so whichever marker type
            // indexes the array, the same setter runs.
            MarkerDisplaySettingsSetter = new Action<int, DisplayModeOption, DynamicMarkerDisplaySettings>[] { SetDisplaySettings, SetDisplaySettings, SetDisplaySettings, SetDisplaySettings };
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Gets the layer to which this collection belongs.
        /// </summary>
        internal MarkerLayer Layer { get; private set; }

        /// <summary>
        ///   Gets the marker profiles of this collection.
        /// </summary>
        internal List<MarkerDisplayProfile> Markers { get; private set; }

        /// <summary>
        ///   Gets the display settings setter of each kind of pin, indexed by <see cref="MarkerTypeOption"/>.
        /// </summary>
        internal Action<int, DisplayModeOption, DynamicMarkerDisplaySettings>[] MarkerDisplaySettingsSetter { get; private set; }

        /// <summary>
        ///   Gets the marker at the specified index.
        /// </summary>
        public Marker this[int i]
        {
            get { return Markers[i].Marker; }
        }

        /// <summary>
        ///   Gets the number of markers in the collection.
        /// </summary>
        public int Count
        {
            get { return Markers.Count; }
        }

        #endregion

        #region Methods

        public DynamicMarkerDisplaySettings GetDisplaySettings(int index, DisplayModeOption displayMode)
        {
            return Markers[index].GetDisplaySettings(displayMode);
        }

        public DisplayModeOption GetDisplayMode(int index)
        {
            return Markers[index].DisplayMode;
        }

        public void Add(Marker marker)
        {
            // The layer's settings are indexed by the marker's type to pick per-type defaults. The
            // cast throws InvalidCastException if the layer holds another settings type.
            var settings = ((MarkerDisplaySettings)Layer.DisplaySettings)[marker.MarkerType];
            var highlightSettings = ((MarkerDisplaySettings)Layer.HighlightDisplaySettings)[marker.MarkerType];
            Add(marker, DisplayModeOption.Normal, settings, highlightSettings);
        }

        public void Add(Marker marker, DisplayModeOption displayMode, DynamicMarkerDisplaySettings displaySettings, DynamicMarkerDisplaySettings highlightDisplaySettings)
        {
            // The settings casts must match the marker's type, or an InvalidCastException is
            // thrown before anything is added.
            switch (marker.MarkerType)
            {
                case MarkerTypeOption.DotPin:
                    Markers.Add(new DotPinDisplayBinding((DotPin)marker, displayMode, (DotPinDisplaySettings)displaySettings, (DotPinDisplaySettings)highlightDisplaySettings));
                    break;
                case MarkerTypeOption.CharPin:
                    Markers.Add(new CharPinDisplayBinding((CharPin)marker, displayMode, (CharPinDisplaySettings)displaySettings, (CharPinDisplaySettings)highlightDisplaySettings));
                    break;
                case MarkerTypeOption.IconPin:
                    Markers.Add(new IconPinItem((IconPin)marker, displayMode, (IconPinDisplaySettings)displaySettings, (IconPinDisplaySettings)highlightDisplaySettings));
                    break;
                // Any type not listed above lands here and is cast to TextPin and
                // TextPinDisplaySettings.
                default:
                    Markers.Add(new TextPinDisplayBinding((TextPin)marker, displayMode, (TextPinDisplaySettings)displaySettings, (TextPinDisplaySettings)highlightDisplaySettings));
                    break;
            }
            // The new profile is last, so Count - 1 is its index: with 5 markers already present,
            // the new one is drawn at index 5.
            Refresh(Count - 1);
        }

        public void SetDisplaySettings(int markerIndex, DisplayModeOption displayMode, DynamicMarkerDisplaySettings displaySettings)
        {
            // The given object is stored, replacing only the slot for that mode, and then the
            // marker is redrawn.
            Markers[markerIndex].SetDisplaySettings(displayMode, displaySettings);
            Refresh(markerIndex);
        }

        public void SetDisplayMode(int markerIndex, DisplayModeOption displayMode)
        {
            Markers[markerIndex].DisplayMode = displayMode;
            Refresh(markerIndex);
        }

        public void SetOptions(int markerIndex, string description)
        {
            // The description is set on the marker object itself, then the whole marker is redrawn
            // so the page sees the change.
            this[markerIndex].Description = description;
            Refresh(markerIndex);
        }

        public void SetLocation(int markerIndex, double lat, double lng)
        {
            this[markerIndex].Lat = lat;
            this[markerIndex].Lng = lng;
            Refresh(markerIndex);
        }

        public void Remove(int markerIndex)
        {
            // The same index is removed locally and on the page; in the list, later markers move
            // down one.
            Markers.RemoveAt(markerIndex);
            CollectionUpdater.RemoveFeature(Layer, markerIndex);
        }

        public void RemoveAll()
        {
            // The list is cleared before the page is told, so Count is 0 even when the map is
            // unavailable and the page call is skipped.
            Markers.Clear();
            CollectionUpdater.RemoveAllFeatures(Layer);
        }

        internal void SetShowDescription(int index, bool value)
        {
            // Option setters only send a flag to the page, with no profile change and no redraw,
            // so a later Refresh resends the layer's flags instead.
            CollectionUpdater.SetFeatureOption(Layer, index, "ShowDescription", value);
        }

        internal void SetInspectable(int index, bool value)
        {
            CollectionUpdater.SetFeatureOption(Layer, index, "Inspectable", value);
        }

        internal void SetClickable(int index, bool value)
        {
            CollectionUpdater.SetFeatureOption(Layer, index, "Clickable", value);
        }

        internal void SetDoubleClickable(int index, bool value)
        {
            CollectionUpdater.SetFeatureOption(Layer, index, "DoubleClickable", value);
        }

        internal void SetVisibility(int index, bool value)
        {
            CollectionUpdater.SetFeatureOption(Layer, index, "Visible", value);
        }

        private void Refresh(int index)
        {
            MarkerDisplayProfile profile = Markers[index];
            // Options come from the layer, so a redraw restores the layer-wide flags for this
            // marker, ShowDescription included.
            CollectionUpdater.SetFeature(Layer, index, profile.Marker, profile.DisplayMode, profile.GetDisplaySettings(DisplayModeOption.Normal), profile.GetDisplaySettings(DisplayModeOption.Highlight),
                new { Layer.Visible, Layer.Clickable, Layer.DoubleClickable, Layer.Inspectable, Layer.ShowDescription });
        }

        #endregion
    }
}
