namespace JaldaVio
{
    /// <summary>
    /// Geographical computations on the map.
    /// </summary>
    public class MapMathService
    {
        internal MapMathService(MapControl mapControl)
        {
        }
    }
}
