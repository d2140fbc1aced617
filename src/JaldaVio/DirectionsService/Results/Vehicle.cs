using System;

namespace JaldaVio.DirectionsService.Results
{
    /// <summary>
    /// Plain data holder with no validation. Any property may be null, and Icon and LocalIcon are
    /// set independently of each other.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// The full name of the vehicle, such as "Subway" or "Train".
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// The type of vehicle that runs on this line, e.g. "Subway", "Train" etc.
        /// </summary>
        public VehicleTypeOption Type { get; set; }

        /// <summary>
        /// The URL for an icon associated with this vehicle type.
        /// </summary>
        public String Icon { get; set; }

        /// <summary>
        /// The URL for the locally hosted copy of the icon associated with this vehicle type.
        /// </summary>
        public String LocalIcon { get; set; }
    }
}
