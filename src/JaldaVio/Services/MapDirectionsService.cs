using System;
using JaldaVio.DirectionsService.Results;
using JaldaVio.Exceptions;

namespace JaldaVio
{
    /// <summary>
    /// Finds routes between places with Google's directions service.
    /// </summary>
    public class MapDirectionsService
    {
        private readonly DirectionsControl directionsControl;

        /// <summary>
        /// Event raised when a directions request has completed.
        /// </summary>
        public event EventHandler<ServiceCompletedEventArgs<DirectionsQueryStatusOption>> DirectionsServiceCompleted;

        internal MapDirectionsService(DirectionsControl directionsControl)
        {
            this.directionsControl = directionsControl;
        }

        /// <summary>
        /// Finds a route from an origin to a destination, each a place's name or address; <see cref="DirectionsServiceCompleted"/> gives it.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        public void Route(string origin, string destination)
        {
            directionsControl.Route(origin, destination);
        }

        internal void RaiseMapDirectionsServiceCompletedEvent(int status, string jsString)
        {
            if (DirectionsServiceCompleted != null)
            {
                DirectionsServiceCompleted(this, new ServiceCompletedEventArgs<DirectionsQueryStatusOption>((DirectionsQueryStatusOption)status, jsString));
            }
        }
    }
}
