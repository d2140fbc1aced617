using JaldaVio.DisplaySettings;
using JaldaVio.Features;

namespace ___codefort
{
    /// <summary>
    /// A polyline of a polyline collection, with its display mode and its normal and highlight display settings.
    /// </summary>
    internal class PolylineItem
    {
        /// <summary>
        /// Holds both settings in one array, indexed by the display mode's integer value: the
        /// constructor puts the normal settings at index 0 and the highlight settings at index 1.
        /// </summary>
        private readonly PolylineDisplaySettings[] displaySettings;

        internal PolylineItem(Polyline polyline, DisplayModeOption displayMode, PolylineDisplaySettings displaySettings, PolylineDisplaySettings highlightDisplaySettings)
        {
            Polyline = polyline;
            DisplayMode = displayMode;
            this.displaySettings = new[] { displaySettings, highlightDisplaySettings };
        }

        internal Polyline Polyline { get; private set; }

        internal DisplayModeOption DisplayMode { get; set; }

        internal PolylineDisplaySettings GetDisplaySettings(DisplayModeOption displayMode)
        {
            // Normal gives the normal settings only if its integer value is 0, and Highlight only
            // if its value is 1; a mode cast to any other value throws IndexOutOfRangeException.
            return displaySettings[(int)displayMode];
        }

        internal void SetDisplaySettings(DisplayModeOption displayMode, PolylineDisplaySettings displaySettings)
        {
            // Replaces the slot for that mode; the other mode's settings stay as they are.
            this.displaySettings[(int)displayMode] = displaySettings;
        }
    }
}
