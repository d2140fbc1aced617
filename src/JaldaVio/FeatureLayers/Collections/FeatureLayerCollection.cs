/*
 * Creates the map's feature layers of five kinds and keeps each one with a remove action, so
 * RemoveAll can clear every layer's features from the page and then forget the layers. Each Add
 * method builds the layer for the shared map, registers it through the private Add, and returns
 * it. The layer list and the remover list grow together, one entry each per layer.
 */
namespace JaldaVio.FeatureLayers.Collections
{
    #region

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// The feature layers of a map: each is created here, and removed with <see cref="RemoveAll"/>.
    /// </summary>
    public sealed class FeatureLayerCollection
    {
        private readonly JaldaVio map;
        private readonly List<IFeatureLayer> layers = new List<IFeatureLayer>();
        /// <summary>
        /// Holds one action per layer, in the same order as layers. For heatmaps the action is the
        /// layer's own RemoveAll; for the other kinds it is the RemoveAll of the layer's
        /// collection.
        /// </summary>
        private readonly List<Action> removers = new List<Action>();

        internal FeatureLayerCollection(JaldaVio map)
        {
            this.map = map;
        }

        /// <summary>
        ///   Gets the layer with the given Id.
        /// </summary>
        internal IFeatureLayer this[string id]
        {
            // Returns null when no layer has the Id. Nothing checks Ids on add, so layers may
            // share one, and then the first one added is returned.
            get { return layers.Find(layer => layer.Id == id); }
        }

        public MarkerLayer AddMarkerLayer(string id, object tag = null)
        {
            var layer = new MarkerLayer(map, id, tag);
            Add(layer, layer.Collection.RemoveAll);
            return layer;
        }

        public IconLayer AddIconLayer(string id, object tag = null)
        {
            var layer = new IconLayer(map, id, tag);
            Add(layer, layer.Collection.RemoveAll);
            return layer;
        }

        public PolylineLayer AddPolylineLayer(string id, object tag = null)
        {
            var layer = new PolylineLayer(map, id, tag);
            Add(layer, layer.Collection.RemoveAll);
            return layer;
        }

        public PolygonLayer AddPolygonLayer(string id, object tag = null)
        {
            var layer = new PolygonLayer(map, id, tag);
            Add(layer, layer.Collection.RemoveAll);
            return layer;
        }

        public HeatmapLayer AddHeatmapLayer(string id, object tag = null)
        {
            var layer = new HeatmapLayer(map, id, tag);
            Add(layer, layer.RemoveAll);
            return layer;
        }

        /// <summary>
        ///   Removes every layer, and its features from the map.
        /// </summary>
        public void RemoveAll()
        {
            foreach (Action remove in removers)
            {
                remove();
            }

            layers.Clear();
            removers.Clear();
        }

        private void Add(IFeatureLayer layer, Action remove)
        {
            layers.Add(layer);
            removers.Add(remove);
        }
    }
}
