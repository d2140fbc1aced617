/*
 * Binds a CharPin to its display mode and its normal and highlight CharPinDisplaySettings, handing
 * all four unchanged to MarkerDisplayProfile.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features.Markers;

namespace ___codefort
{
    internal class CharPinDisplayBinding : MarkerDisplayProfile
    {
        internal CharPinDisplayBinding(CharPin charPin, DisplayModeOption displayMode, CharPinDisplaySettings displaySettings, CharPinDisplaySettings highlightDisplaySettings)
            : base(charPin, displayMode, displaySettings, highlightDisplaySettings)
        {
        }
    }
}
