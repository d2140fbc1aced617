/*
 * Binds a TextPin to its display mode and its normal and highlight TextPinDisplaySettings, handing
 * all four unchanged to MarkerDisplayProfile.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features.Markers;

namespace ___codefort
{
    internal class TextPinDisplayBinding : MarkerDisplayProfile
    {
        internal TextPinDisplayBinding(TextPin textPin, DisplayModeOption displayMode, TextPinDisplaySettings displaySettings, TextPinDisplaySettings highlightDisplaySettings)
            : base(textPin, displayMode, displaySettings, highlightDisplaySettings)
        {
        }
    }
}
