namespace JaldaVio
{
    /// <summary>
    /// The map's data layer.
    /// </summary>
    public class MapDataLayerService
    {
        internal MapDataLayerService(MapOptionsControl mapOptionsControl)
        {
        }
    }
}
