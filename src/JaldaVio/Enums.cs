namespace JaldaVio.Features
{
    /// <summary>
    /// Values are implicit, 0 through 4; inserting a member shifts every later value.
    /// </summary>
    public enum FeatureTypeOption
    {
        Marker,

        Icon,

        Polyline,

        Polygon,
        
        Heatmap
    }

    public enum MarkerTypeOptions
    {
        Default,

        Empty,

        Text
    }
}

namespace JaldaVio.Styles
{
    /// <summary>
    /// Member order is relied on: combo-box indexes are cast to this enum, so the list items must
    /// follow it.
    /// </summary>
    public enum ArrowStyleOption
    {
        BackwardClosedArrow,

        BackwardOpenArrow,

        Circle,

        ForwardClosedArrow,

        ForwardOpenArrow
    }

    /// <summary>
    /// Solid is 0, matching the dash list's default selection index.
    /// </summary>
    public enum DashStyleOption
    {
        Solid,

        Dash
    }
}

namespace JaldaVio.DirectionsService.Results
{
    /// <summary>
    /// DirectionsQueryStatusOption.
    /// </summary>
    public enum DirectionsQueryStatusOption
    {
        /// <summary>
        /// Ok
        /// </summary>
        Ok,

        /// <summary>
        /// NotFound
        /// </summary>
        NotFound,

        /// <summary>
        /// ZeroResults
        /// </summary>
        ZeroResults,

        /// <summary>
        /// MaxWaypointsExceeded
        /// </summary>
        MaxWaypointsExceeded,

        /// <summary>
        /// InvalidRequest
        /// </summary>
        InvalidRequest,

        /// <summary>
        /// OverQueryLimit
        /// </summary>
        OverQueryLimit,

        /// <summary>
        /// RequestDenied
        /// </summary>
        RequestDenied,

        /// <summary>
        /// UnknownError
        /// </summary>
        UnknownError,

    }
}
