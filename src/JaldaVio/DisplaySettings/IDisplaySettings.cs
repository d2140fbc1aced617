namespace JaldaVio.DisplaySettings
{
    /// <summary>
    /// The visual settings of a feature layer's features.
    /// </summary>
    public interface IDisplaySettings
    {
        /// <summary>
        /// Copies the settings of another object of the same kind; any other object is ignored.
        /// </summary>
        void CopyFrom(object obj);
    }

    /// <summary>
    /// Whether a feature shows its normal or its highlight display settings.
    /// </summary>
    public enum DisplayModeOption
    {
        Normal,

        Highlight
    }
}
