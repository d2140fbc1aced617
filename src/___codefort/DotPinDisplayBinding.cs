/*
 * Ties a DotPin to a display mode and to normal and highlight DotPinDisplaySettings through
 * MarkerDisplayProfile. The pin itself is added to equality and hashing.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features.Markers;
using System;

namespace ___codefort
{
    internal partial class DotPinDisplayBinding : MarkerDisplayProfile
    {
        private DotPin _dotPin;

        internal DotPinDisplayBinding(DotPin dotPin, DisplayModeOption displayMode, DotPinDisplaySettings displaySettings, DotPinDisplaySettings highlightDisplaySettings)
            : base(dotPin, displayMode, displaySettings, highlightDisplaySettings)
        {
            DotPin = dotPin;
        }

        public override bool Equals(object obj)
        {
            DotPinDisplayBinding rhs = obj as DotPinDisplayBinding;

            if (rhs == null)
                return false;
            // The base comparison runs first; the pin is compared only when the base parts match.
            if (base.Equals(obj) == false)
                return false;

            return DotPin.Equals(rhs.DotPin);
        }

        public override int GetHashCode()
        {
            // Combines the base hash with the pin's hash so the result stays consistent with
            // Equals.
            return base.GetHashCode() ^ DotPin.GetHashCode();
        }
    }
}
