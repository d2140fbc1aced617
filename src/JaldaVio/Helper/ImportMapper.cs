using System.Drawing;

/// <summary>
/// Maps the colour constants that the sources name to colours.
/// </summary>
internal static class ImportMapper
{
  /// <summary>ARGB of opaque black: the default colour of a color picker.</summary>
  internal const int Bravo = unchecked((int)0xFF000000);

  /// <summary>ARGB of opaque yellow: the fill of highlighted marker pins.</summary>
  internal const int Kilo = unchecked((int)0xFFFFFF00);

  /// <summary>Gets the colour of an ARGB constant.</summary>
  internal static Color GetColor(int argb)
  {
    return Color.FromArgb(argb);
  }

  /// <summary>Gets the colour of an ARGB constant; the same as <see cref="GetColor"/>.</summary>
  internal static Color byv(int argb)
  {
    return GetColor(argb);
  }
}
