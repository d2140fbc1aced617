namespace JaldaVio.Features
{
    /// <summary>
    /// A feature that a feature layer shows on the map.
    /// </summary>
    public interface IFeature
    {
        /// <summary>
        /// Gets a value that determines the feature type.
        /// </summary>
        FeatureTypeOption FeatureType { get; }
    }
}
