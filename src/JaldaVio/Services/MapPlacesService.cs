using System;
using JaldaVio.Exceptions;

namespace JaldaVio
{
    /// <summary>
    /// The status of a places request, or of the autocomplete box.
    /// </summary>
    public enum PlacesServiceStatusOption
    {
        Ok,

        ZeroResults,

        OverQueryLimit,

        RequestDenied,

        InvalidRequest,

        UnknownError,

        NotFound
    }

    /// <summary>
    /// Searches places, and gives a place's details, with Google's places service.
    /// </summary>
    public class MapPlacesService
    {
        private readonly PlacesControl placesControl;

        /// <summary>
        /// Event raised when a place search has completed.
        /// </summary>
        public event EventHandler<ServiceCompletedEventArgs<PlacesServiceStatusOption>> PlaceSearchServiceCompleted;

        /// <summary>
        /// Event raised when a place details request has completed.
        /// </summary>
        public event EventHandler<ServiceCompletedEventArgs<PlacesServiceStatusOption>> PlaceDetailsServiceCompleted;

        internal MapPlacesService(PlacesControl placesControl)
        {
            this.placesControl = placesControl;
        }

        /// <summary>
        /// Searches the places that a text names; <see cref="PlaceSearchServiceCompleted"/> gives them.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        public void Search(string query)
        {
            placesControl.Search(query);
        }

        /// <summary>
        /// Gets the details of a place found by a search; <see cref="PlaceDetailsServiceCompleted"/> gives them.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        public void GetDetails(string placeId)
        {
            placesControl.GetDetails(placeId);
        }

        internal void RaiseMapPlaceSearchServiceCompletedEvent(int status, string resultString)
        {
            if (PlaceSearchServiceCompleted != null)
            {
                PlaceSearchServiceCompleted(this, new ServiceCompletedEventArgs<PlacesServiceStatusOption>((PlacesServiceStatusOption)status, resultString));
            }
        }

        internal void RaiseMapPlaceDetailsServiceCompletedEvent(int status, string resultString)
        {
            if (PlaceDetailsServiceCompleted != null)
            {
                PlaceDetailsServiceCompleted(this, new ServiceCompletedEventArgs<PlacesServiceStatusOption>((PlacesServiceStatusOption)status, resultString));
            }
        }
    }
}
