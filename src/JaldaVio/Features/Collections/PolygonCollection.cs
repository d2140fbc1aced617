/*
 * Keeps the polygons of one polygon layer in bindings that carry each polygon's display mode and
 * settings. After each change to a polygon's path, mode or settings, it redraws that polygon at
 * its index on the page. Removals and option flags go to the page without a redraw, and the flags
 * sent on a redraw are always the layer's.
 */
namespace JaldaVio.Features.Collections
{
    #region

    using global::JaldaVio.DisplaySettings;
    using global::JaldaVio.FeatureLayers;
    using global::JaldaVio.GeoData;
    using System.Collections.Generic;
    using ___codefort;

    #endregion

    /// <summary>
    /// A collection of polygons that belong to a polygon layer
    /// </summary>
    public sealed class PolygonCollection : FeatureCollectionBase
    {
        #region Constructors

        public PolygonCollection(PolygonLayer layer)
        {
            Layer = layer;
            Polygons = new List<PolygonDisplayBinding>();
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Gets the layer to which this collection belongs.
        /// </summary>
        internal PolygonLayer Layer { get; private set; }

        /// <summary>
        ///   Gets the polygon bindings of this collection.
        /// </summary>
        internal List<PolygonDisplayBinding> Polygons { get; private set; }

        /// <summary>
        ///   Gets the polygon at the specified index.
        /// </summary>
        public Polygon this[int i]
        {
            get { return Polygons[i].Polygon; }
        }

        /// <summary>
        ///   Gets the number of polygons in the collection.
        /// </summary>
        public int Count
        {
            get { return Polygons.Count; }
        }

        #endregion

        #region Methods

        public PolygonDisplaySettings GetDisplaySettings(int index, DisplayModeOption displayMode)
        {
            return Polygons[index].GetDisplaySettings(displayMode);
        }

        public DisplayModeOption GetDisplayMode(int index)
        {
            return Polygons[index].DisplayMode;
        }

        public void Add(Polygon polygon)
        {
            // Passes the layer's own settings objects as they are and starts the polygon in Normal
            // mode. The casts throw InvalidCastException if the layer holds another settings type.
            Add(polygon, DisplayModeOption.Normal, (PolygonDisplaySettings)Layer.DisplaySettings, (PolygonDisplaySettings)Layer.HighlightDisplaySettings);
        }

        public void Add(Polygon polygon, DisplayModeOption displayMode, PolygonDisplaySettings displaySettings, PolygonDisplaySettings highlightDisplaySettings)
        {
            Polygons.Add(new PolygonDisplayBinding(polygon, displayMode, displaySettings, highlightDisplaySettings));
            // The binding is appended first, so Count - 1 is the new polygon's index: with 2
            // polygons already present, it is drawn at index 2.
            Refresh(Count - 1);
        }

        public void SetDisplaySettings(int polygonIndex, DisplayModeOption displayMode, PolygonDisplaySettings displaySettings)
        {
            // Only the slot for the given mode changes; the other mode keeps its settings.
            Polygons[polygonIndex].SetDisplaySettings(displayMode, displaySettings);
            Refresh(polygonIndex);
        }

        public void SetDisplayMode(int polygonIndex, DisplayModeOption displayMode)
        {
            Polygons[polygonIndex].DisplayMode = displayMode;
            Refresh(polygonIndex);
        }

        public void SetPath(int polygonIndex, List<LatLng> latLngs)
        {
            // The path is set on the polygon itself, and then the whole polygon is sent again.
            this[polygonIndex].Path = latLngs;
            Refresh(polygonIndex);
        }

        public void Remove(int polygonIndex)
        {
            // The same index is removed locally and on the page; in the list, later polygons move
            // down one index.
            Polygons.RemoveAt(polygonIndex);
            CollectionUpdater.RemoveFeature(Layer, polygonIndex);
        }

        public void RemoveAll()
        {
            // The list is cleared even when the map is unavailable and the page call is skipped.
            Polygons.Clear();
            CollectionUpdater.RemoveAllFeatures(Layer);
        }

        /// <summary>
        /// Sends only the flag: the binding is unchanged and nothing is redrawn, so the next redraw
        /// of this polygon sends the layer's flags again.
        /// </summary>
        internal void MakeInspectable(int index, bool value)
        {
            CollectionUpdater.SetFeatureOption(Layer, index, "Inspectable", value);
        }

        internal void MakeClickable(int index, bool value)
        {
            CollectionUpdater.SetFeatureOption(Layer, index, "Clickable", value);
        }

        internal void MakeDoubleClickable(int index, bool value)
        {
            CollectionUpdater.SetFeatureOption(Layer, index, "DoubleClickable", value);
        }

        internal void MakeVisible(int index, bool value)
        {
            CollectionUpdater.SetFeatureOption(Layer, index, "Visible", value);
        }

        private void Refresh(int index)
        {
            PolygonDisplayBinding binding = Polygons[index];
            // The options are the layer's four flags; polygons have no Draggable or
            // ShowDescription option.
            CollectionUpdater.SetFeature(Layer, index, binding.Polygon, binding.DisplayMode, binding.GetDisplaySettings(DisplayModeOption.Normal), binding.GetDisplaySettings(DisplayModeOption.Highlight),
                new { Layer.Visible, Layer.Clickable, Layer.DoubleClickable, Layer.Inspectable });
        }

        #endregion
    }
}
