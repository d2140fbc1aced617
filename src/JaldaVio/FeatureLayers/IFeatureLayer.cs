namespace JaldaVio.FeatureLayers
{
    #region

    using global::JaldaVio.DisplaySettings;
    using global::JaldaVio.Features;

    #endregion

    /// <summary>
    /// A layer of features on the map, and identification information about the layer
    /// </summary>
    public interface IFeatureLayer
    {
        /// <summary>
        ///   Gets a reference to the Map to which this layer belongs.
        /// </summary>
        JaldaVio Map { get; }

        /// <summary>
        ///   Gets the type of the layer's features.
        /// </summary>
        FeatureTypeOption FeatureType { get; }

        /// <summary>
        ///   Gets the Id of the layer.
        /// </summary>
        string Id { get; }

        /// <summary>
        ///   Gets or sets the display name.
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether the layer's features are visible.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        ///   Gets or sets the display settings of the layer's features.
        /// </summary>
        IDisplaySettings DisplaySettings { get; set; }

        /// <summary>
        ///   Gets or sets the highlight display settings of the layer's features.
        /// </summary>
        IDisplaySettings HighlightDisplaySettings { get; set; }

        /// <summary>
        ///   Gets or sets the tag.
        /// </summary>
        object Tag { get; set; }
    }
}
