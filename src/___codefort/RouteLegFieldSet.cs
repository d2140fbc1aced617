/*
 * Lists the eleven route-leg fields as a private enum and computes their count once, when the type
 * is initialized. FieldCount is therefore 11, and it follows any member added to or removed from
 * the enum.
 */
using System;

namespace ___codefort
{
    internal class RouteLegFieldSet
    {
        #region Enumerations

        private enum RouteLegField
        {
            ArrivalTime,
            DepartureTime,
            Distance,
            Duration,
            DurationInTraffic,
            EndAddress,
            EndLocation,
            StartAddress,
            StartLocation,
            StepCollection,
            ViaWayPointCollection
        }

        #endregion

        private static readonly int FieldCount = Enum.GetValues(typeof (RouteLegField)).Length;
    }
}
