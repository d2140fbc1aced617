using System;
using System.Collections.Generic;
using JaldaVio.Exceptions;
using JaldaVio.GeoData;

namespace JaldaVio
{
    /// <summary>
    /// The status of an elevation request.
    /// </summary>
    public enum ElevationStatusOption
    {
        Ok,

        InvalidRequest,

        OverQueryLimit,

        RequestDenied,

        UnknownError
    }

    /// <summary>
    /// Finds the elevations of locations with Google's elevation service.
    /// </summary>
    public class MapElevationService
    {
        private readonly ElevationControl elevationControl;

        /// <summary>
        /// Event raised when an elevation request has completed.
        /// </summary>
        public event EventHandler<ServiceCompletedEventArgs<ElevationStatusOption>> ElevationCompleted;

        internal MapElevationService(ElevationControl elevationControl)
        {
            this.elevationControl = elevationControl;
        }

        /// <summary>
        /// Finds the elevations of locations; <see cref="ElevationCompleted"/> gives them.
        /// </summary>
        /// <exception cref="NoInternetException">The map is not available.</exception>
        public void GetElevations(List<LatLng> locations)
        {
            elevationControl.GetElevations(locations);
        }

        internal void RaiseMapElevationCompletedEvent(int status, string resultString)
        {
            if (ElevationCompleted != null)
            {
                ElevationCompleted(this, new ServiceCompletedEventArgs<ElevationStatusOption>((ElevationStatusOption)status, resultString));
            }
        }
    }
}
