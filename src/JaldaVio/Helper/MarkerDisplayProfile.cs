using System;
using System.Linq;
using JaldaVio.DisplaySettings;

internal abstract partial class MarkerDisplayProfile
{
  /// <summary>
  /// Index 0 holds the normal settings and index 1 the highlight settings, matching the constructor
  /// order. Any mode that casts to another number throws IndexOutOfRangeException.
  /// </summary>
  private readonly DynamicMarkerDisplaySettings[] displaySettingsByMode;
  private JaldaVio.Features.Markers.Marker marker;
  private DisplayModeOption displayMode;

  internal MarkerDisplayProfile(JaldaVio.Features.Markers.Marker marker, DisplayModeOption displayMode, DynamicMarkerDisplaySettings displaySettings, DynamicMarkerDisplaySettings highlightDisplaySettings)
  {
    Marker = marker;
    DisplayMode = displayMode;

    displaySettingsByMode = new[]
    {
      displaySettings,
      highlightDisplaySettings
    };
  }

  /// <summary>
  /// Gets the actual <see cref="DynamicMarkerDisplaySettings"/> object for the given <paramref name="displayMode"/>.  Note that the
  /// state of the current display mode determines whether you will get the display settings or highlight display settings.
  /// </summary>
  /// <param name="displayMode">The display mode that determines whether to return the normal or highlight <see cref="DynamicMarkerDisplaySettings"/> object.</param>
  /// <returns>The actual <see cref="DynamicMarkerDisplaySettings"/> object.</returns>
  internal DynamicMarkerDisplaySettings GetDisplaySettings(DisplayModeOption displayMode)
  {
    // Only the argument chooses the entry; the DisplayMode property is not read here.
    return displaySettingsByMode[(int)displayMode];
  }

  /// <summary>
  /// Sets the display settings for the given <paramref name="displayMode"/>.  Note that the
  /// state of the current display mode determines whether you will set the display settings or highlight display settings.
  /// </summary>
  /// <param name="displayMode">The display mode that determines whether to set the normal or highlight <see cref="DynamicMarkerDisplaySettings"/> object.</param>
  /// <param name="displaySettings">The display settings to set.</param>
  internal void SetDisplaySettings(DisplayModeOption displayMode, DynamicMarkerDisplaySettings displaySettings)
  {
    // This replaces the stored reference. Null is accepted, and Equals and GetHashCode allow for
    // it.
    displaySettingsByMode[(int)displayMode] = displaySettings;
  }

  #region Overrides
  /// <summary>
  /// Determines whether two objects are equal based on their display mode and display settings.
  /// </summary>
  /// <param name="obj">The object to compare to the current instance.</param>
  /// <returns>true if the specified object has the same display mode and display settings; otherwise, false.</returns>
  public override bool Equals(Object obj)
  {
    var other = obj as MarkerDisplayProfile;
    // Marker is not compared, so profiles of two different markers with the same mode and settings
    // are equal. The settings are compared in order with their own Equals.
    return other != null && DisplayMode == other.DisplayMode && displaySettingsByMode.SequenceEqual(other.displaySettingsByMode);
  }

  /// <summary>
  /// Returns the hash code for this instance -- it uses the hash codes of its two members.
  /// </summary>
  /// <returns>
  /// A 32-bit signed integer hash code.
  /// </returns>
  public override Int32 GetHashCode()
  {
    // XOR ignores order, so swapped normal and highlight settings hash alike, and identical ones
    // cancel to 0. A null setting counts as 0.
    return DisplayMode.GetHashCode() ^ displaySettingsByMode.Aggregate(0, (hash, settings) => hash ^ (settings == null ? 0 : settings.GetHashCode()));
  }
  #endregion //Overrides
}
