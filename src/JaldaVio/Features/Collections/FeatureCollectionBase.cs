namespace JaldaVio.Features.Collections
{
    /// <summary>
    /// The base of the collections that hold a feature layer's features; they update the map page through <see cref="CollectionUpdater"/>.
    /// </summary>
    public abstract class FeatureCollectionBase
    {
    }
}
