/*
 * Binds an IconPin to the shared marker display profile, which holds its display mode and its
 * normal and highlight settings, and keeps a typed reference to the pin. Two items are equal only
 * when the base profile and the pin are both equal; the hash XORs both parts.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features.Markers;

namespace ___codefort
{
    internal class IconPinItem : MarkerDisplayProfile
    {
        internal IconPinItem(IconPin iconPin, DisplayModeOption displayMode,
            IconPinDisplaySettings displaySettings, IconPinDisplaySettings highlightDisplaySettings)
            : base(iconPin, displayMode, displaySettings, highlightDisplaySettings)
        {
            IconPin = iconPin;
        }

        internal IconPin IconPin { get; private set; }

        public override bool Equals(object obj)
        {
            var rhs = obj as IconPinItem;
            if (rhs == null) return false;
            return base.Equals(obj) && IconPin.Equals(rhs.IconPin);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ IconPin.GetHashCode();
        }
    }
}
