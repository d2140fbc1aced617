/*
 * Keeps the IconEntry list of one IconLayer, where each entry pairs an Icon with its display mode
 * and its normal and highlight settings. Reads go straight to the list by index, while adds,
 * removals, option, location and flag changes are handed to CollectionUpdater together with this
 * collection and an index. Settings and mode changes are written to the entry first and then
 * followed by CollectionUpdater.Refresh for that index, so the refresh sees the new values.
 */
namespace JaldaVio.Features.Collections
{
    #region

    using global::JaldaVio.DisplaySettings;
    using global::JaldaVio.FeatureLayers;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// A collection of icons that belong to an icon layer
    /// </summary>
    public sealed class IconCollection : FeatureCollectionBase
    {
        #region Fields

        private IconLayer layer;
        private List<IconEntry> icons;

        #endregion

        #region Constructors

        public IconCollection(IconLayer layer)
        {
            Layer = layer;
            Icons = new List<IconEntry>();
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Gets the layer to which this collection belongs.
        /// </summary>
        internal IconLayer Layer
        {
            get { return layer; }
            private set { layer = value; }
        }

        /// <summary>
        ///   Gets the icon entries of this collection.
        /// </summary>
        internal List<IconEntry> Icons
        {
            get { return icons; }
            private set { icons = value; }
        }

        /// <summary>
        ///   Gets the icon at the specified index.
        /// </summary>
        public Icon this[int i]
        {
            // An index outside 0 to Count minus one makes the list throw
            // ArgumentOutOfRangeException.
            get { return Icons[i].Icon; }
        }

        /// <summary>
        ///   Gets the number of icons in the collection.
        /// </summary>
        public int Count
        {
            get { return Icons.Count; }
        }

        #endregion

        #region Methods

        public IconDisplaySettings GetDisplaySettings(int index, DisplayModeOption displayMode)
        {
            return Icons[index].GetDisplaySettings(displayMode);
        }

        public DisplayModeOption GetDisplayMode(int index)
        {
            return Icons[index].DisplayMode;
        }

        /// <summary>
        /// New icons start in Normal mode with the layer's current normal and highlight settings;
        /// both casts throw InvalidCastException if the layer holds settings that are not
        /// IconDisplaySettings.
        /// </summary>
        public void Add(Icon icon)
        {
            var settings = (IconDisplaySettings)Layer.DisplaySettings;
            var highlightSettings = (IconDisplaySettings)Layer.HighlightDisplaySettings;
            var entry = new IconEntry(icon, DisplayModeOption.Normal, settings, highlightSettings);
            // The entry goes to CollectionUpdater rather than being appended to Icons here.
            CollectionUpdater.Add(this, entry);
        }

        /// <summary>
        /// Lets the caller choose the starting mode and per-icon settings instead of taking the
        /// layer's.
        /// </summary>
        public void Add(Icon icon, DisplayModeOption displayMode, IconDisplaySettings displaySettings, IconDisplaySettings highlightDisplaySettings)
        {
            var entry = new IconEntry(icon, displayMode, displaySettings, highlightDisplaySettings);
            CollectionUpdater.Add(this, entry);
        }

        public void SetDisplaySettings(int iconIndex, DisplayModeOption displayMode, IconDisplaySettings displaySettings)
        {
            // The entry is changed before Refresh so that the refresh for this index reads the new
            // settings; swapping the two steps would refresh from the old values.
            Icons[iconIndex].SetDisplaySettings(displayMode, displaySettings);
            CollectionUpdater.Refresh(this, iconIndex);
        }

        public void SetDisplayMode(int iconIndex, DisplayModeOption displayMode)
        {
            Icons[iconIndex].DisplayMode = displayMode;
            CollectionUpdater.Refresh(this, iconIndex);
        }

        public void SetOptions(int iconIndex, string description)
        {
            CollectionUpdater.SetOptions(this, iconIndex, description);
        }

        public void SetLocation(int iconIndex, double lat, double lng)
        {
            CollectionUpdater.SetLocation(this, iconIndex, lat, lng);
        }

        public void Remove(int iconIndex)
        {
            CollectionUpdater.Remove(this, iconIndex);
        }

        public void RemoveAll()
        {
            CollectionUpdater.RemoveAll(this);
        }

        /// <summary>
        /// Each of these flag methods touches a single index, so changing a flag for every icon
        /// takes one call per index.
        /// </summary>
        internal void SetInspectable(int index, bool value)
        {
            CollectionUpdater.SetInspectable(this, index, value);
        }

        internal void SetClickable(int index, bool value)
        {
            CollectionUpdater.SetClickable(this, index, value);
        }

        internal void SetDoubleClickable(int index, bool value)
        {
            CollectionUpdater.SetDoubleClickable(this, index, value);
        }

        internal void SetVisible(int index, bool value)
        {
            CollectionUpdater.SetVisible(this, index, value);
        }

        internal void SetDraggable(int index, bool value)
        {
            CollectionUpdater.SetDraggable(this, index, value);
        }

        #endregion
    }
}
