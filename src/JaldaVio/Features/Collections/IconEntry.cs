/*
 * Holds one icon with its display mode and a two-slot settings array. GetDisplaySettings and
 * SetDisplaySettings index that array by DisplayModeOption, with Normal at 0 and Highlight at 1.
 */
namespace JaldaVio.Features.Collections
{
    using global::JaldaVio.DisplaySettings;

    /// <summary>
    /// An icon of an icon collection, with its display mode and its normal and highlight display settings.
    /// </summary>
    internal class IconEntry
    {
        private readonly IconDisplaySettings[] displaySettings;

        internal IconEntry(Icon icon, DisplayModeOption displayMode, IconDisplaySettings displaySettings, IconDisplaySettings highlightDisplaySettings)
        {
            Icon = icon;
            DisplayMode = displayMode;
            // The slot order must match the enum values, or the lookups below return the wrong
            // settings.
            this.displaySettings = new[] { displaySettings, highlightDisplaySettings };
        }

        internal Icon Icon { get; private set; }

        internal DisplayModeOption DisplayMode { get; set; }

        internal IconDisplaySettings GetDisplaySettings(DisplayModeOption displayMode)
        {
            return displaySettings[(int)displayMode];
        }

        internal void SetDisplaySettings(DisplayModeOption displayMode, IconDisplaySettings displaySettings)
        {
            // Stores the given reference in the slot, so later changes made to that object show at
            // the icon's next redraw.
            this.displaySettings[(int)displayMode] = displaySettings;
        }
    }
}
