using System;
using JaldaVio.Exceptions;
using JaldaVio.GeoData;

namespace JaldaVio
{
    /// <summary>
    /// The place chosen in the autocomplete box.
    /// </summary>
    public class AutoCompleteEndEventArgs : EventArgs
    {
        public AutoCompleteEndEventArgs(PlacesServiceStatusOption status, LatLng latLng, string formattedAddress)
        {
            Status = status;
            LatLng = latLng;
            FormattedAddress = formattedAddress;
        }

        public PlacesServiceStatusOption Status { get; private set; }

        public LatLng LatLng { get; private set; }

        public string FormattedAddress { get; private set; }
    }

    /// <summary>
    /// Shows or hides the map's autocomplete box, which suggests places as their names are typed.
    /// </summary>
    public class MapAutoCompleteService
    {
        private readonly MapOptionsControl mapOptionsControl;

        /// <summary>
        /// Event raised when the autocomplete box has lost focus, with the place chosen in it.
        /// </summary>
        public event EventHandler<AutoCompleteEndEventArgs> AutoCompleteEnd;

        internal MapAutoCompleteService(MapControl mapControl, MapOptionsControl mapOptionsControl)
        {
            this.mapOptionsControl = mapOptionsControl;
        }

        /// <summary>
        /// Shows the autocomplete box on the map.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        public void Show()
        {
            mapOptionsControl.SetAutoCompleteVisible(true);
        }

        /// <summary>
        /// Hides the autocomplete box.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        public void Hide()
        {
            mapOptionsControl.SetAutoCompleteVisible(false);
        }

        internal void RaiseMapAutoCompleteEndEvent(double lat, double lng, string formattedAddress, int status)
        {
            if (AutoCompleteEnd != null)
            {
                AutoCompleteEnd(this, new AutoCompleteEndEventArgs((PlacesServiceStatusOption)status, new LatLng(lat, lng), formattedAddress));
            }
        }
    }
}
