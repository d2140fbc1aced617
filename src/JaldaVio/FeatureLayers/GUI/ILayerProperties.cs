namespace JaldaVio.FeatureLayers.GUI
{
    /// <summary>
    /// A screen that shows and edits the properties of a feature layer.
    /// </summary>
    public interface ILayerProperties
    {
        /// <summary>The title of the screen.</summary>
        string Title { get; set; }

        /// <summary>The layer that the screen shows.</summary>
        IFeatureLayer Layer { get; set; }
    }
}
