namespace JaldaVio.DirectionsService.Results
{
    /// <summary>
    /// The type of vehicle that runs on a transit line.
    /// </summary>
    public enum VehicleTypeOption
    {
        Rail,
        MetroRail,
        Subway,
        Tram,
        Monorail,
        HeavyRail,
        CommuterTrain,
        HighSpeedTrain,
        Bus,
        IntercityBus,
        Trolleybus,
        ShareTaxi,
        Ferry,
        CableCar,
        GondolaLift,
        Funicular,
        Other
    }
}
