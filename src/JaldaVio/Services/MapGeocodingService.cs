using System;
using JaldaVio.Exceptions;
using JaldaVio.GeoData;

namespace JaldaVio
{
    /// <summary>
    /// The status of a geocoding request.
    /// </summary>
    public enum GeocoderStatusOption
    {
        Ok,

        ZeroResults,

        OverQueryLimit,

        RequestDenied,

        InvalidRequest,

        UnknownError,

        Error
    }

    /// <summary>
    /// Finds the places of addresses, and the addresses of places, with Google's geocoding service.
    /// </summary>
    public class MapGeocodingService
    {
        private readonly GeocodingControl geocodingControl;

        /// <summary>
        /// Event raised when a geocoding request has completed.
        /// </summary>
        public event EventHandler<ServiceCompletedEventArgs<GeocoderStatusOption>> GeocodingCompleted;

        /// <summary>
        /// Event raised when a reverse geocoding request has completed.
        /// </summary>
        public event EventHandler<ServiceCompletedEventArgs<GeocoderStatusOption>> ReverseGeocodingCompleted;

        internal MapGeocodingService(GeocodingControl geocodingControl)
        {
            this.geocodingControl = geocodingControl;
        }

        /// <summary>
        /// Finds the places of an address; <see cref="GeocodingCompleted"/> gives them.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        public void Geocode(string address)
        {
            geocodingControl.Geocode(address);
        }

        /// <summary>
        /// Finds the addresses of a location; <see cref="ReverseGeocodingCompleted"/> gives them.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        public void ReverseGeocode(LatLng location)
        {
            geocodingControl.ReverseGeocode(location);
        }

        internal void RaiseMapGeocodingCompletedEvent(int status, string jsString)
        {
            if (GeocodingCompleted != null)
            {
                GeocodingCompleted(this, new ServiceCompletedEventArgs<GeocoderStatusOption>((GeocoderStatusOption)status, jsString));
            }
        }

        internal void RaiseMapReverseGeocodingCompletedEvent(int status, string jsString)
        {
            if (ReverseGeocodingCompleted != null)
            {
                ReverseGeocodingCompleted(this, new ServiceCompletedEventArgs<GeocoderStatusOption>((GeocoderStatusOption)status, jsString));
            }
        }
    }
}
