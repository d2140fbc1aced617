namespace JaldaVio.Features.Markers
{
    /// <summary>
    /// The kind of a marker pin; the order is that of the pins' settings in <see cref="JaldaVio.DisplaySettings.MarkerDisplaySettings"/>.
    /// </summary>
    public enum MarkerTypeOption
    {
        DotPin,

        CharPin,

        IconPin,

        TextPin
    }
}
