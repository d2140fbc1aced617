namespace JaldaVio
{
    /// <summary>
    /// The map page's side of the geometry service.
    /// </summary>
    internal class GeometryControl
    {
        internal GeometryControl(JaldaVio map)
        {
        }
    }
}
