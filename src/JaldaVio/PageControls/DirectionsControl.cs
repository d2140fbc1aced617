namespace JaldaVio
{
    /// <summary>
    /// Asks the map page for Google's directions service.
    /// </summary>
    internal class DirectionsControl
    {
        private readonly JaldaVio map;

        internal DirectionsControl(JaldaVio map)
        {
            this.map = map;
        }

        internal void Route(string origin, string destination)
        {
            map.InvokeService("route", origin, destination);
        }
    }
}
