using JaldaVio.DisplaySettings;

internal abstract partial class MarkerDisplayProfile
{
  /// <summary>
  /// Gets the marker that this profile displays.
  /// </summary>
  internal JaldaVio.Features.Markers.Marker Marker
  {
    get { return marker; }
    private set { marker = value; }
  }

  /// <summary>
  /// Gets or sets whether the marker shows its normal or its highlight display settings.
  /// </summary>
  internal DisplayModeOption DisplayMode
  {
    get { return displayMode; }
    // Setting the mode leaves both stored settings as they are.
    set { displayMode = value; }
  }
}
