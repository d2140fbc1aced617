namespace JaldaVio
{
    /// <summary>
    /// Google's geometry library on the map page.
    /// </summary>
    public class MapGeometryService
    {
        internal MapGeometryService(GeometryControl geometryControl)
        {
        }
    }
}
