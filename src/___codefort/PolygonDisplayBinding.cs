/*
 * Ties a Polygon to a display mode and to two PolygonDisplaySettings, one for normal drawing and
 * one for highlighted drawing, chosen by mode. Equality and hashing cover the polygon, the mode
 * and both settings.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features;
using System;
using System.Linq;

namespace ___codefort
{
    internal partial class PolygonDisplayBinding
    {
        /// <summary>
        /// Index 0 holds the normal settings and index 1 the highlight settings, matching
        /// constructor order; the display mode cast to int picks the slot.
        /// </summary>
        private readonly PolygonDisplaySettings[] _displaySettings;
        private Polygon _polygon;
        private DisplayModeOption _displayMode;

        internal PolygonDisplayBinding(Polygon polygon, DisplayModeOption displayMode, PolygonDisplaySettings displaySettings, PolygonDisplaySettings highlightDisplaySettings)
        {
            Polygon = polygon;
            DisplayMode = displayMode;
            _displaySettings = new PolygonDisplaySettings[] { displaySettings, highlightDisplaySettings };
        }

        internal PolygonDisplaySettings GetDisplaySettings(DisplayModeOption displayMode)
        {
            // A mode whose integer value is not 0 or 1 throws IndexOutOfRangeException.
            return _displaySettings[(int)displayMode];
        }

        internal void SetDisplaySettings(DisplayModeOption displayMode, PolygonDisplaySettings displaySettings)
        {
            // Stores the given reference, not a copy, so later changes to that object show through
            // this binding.
            _displaySettings[(int)displayMode] = displaySettings;
        }

        public override bool Equals(object obj)
        {
            PolygonDisplayBinding rhs = obj as PolygonDisplayBinding;

            if (rhs == null)
                return false;
            if (Polygon.Equals(rhs.Polygon) == false)
                return false;
            if (DisplayMode != rhs.DisplayMode)
                return false;

            // SequenceEqual uses PolygonDisplaySettings.Equals, so settings with matching values
            // count as equal even when they are different objects. A null entry only matches null.
            return _displaySettings.SequenceEqual(rhs._displaySettings);
        }

        public override int GetHashCode()
        {
            // Null settings contribute 0 to the XOR; the other parts mirror what Equals compares.
            return Polygon.GetHashCode() ^ DisplayMode.GetHashCode() ^ _displaySettings.Aggregate(0, (hash, settings) => hash ^ (settings == null ? 0 : settings.GetHashCode()));
        }
    }
}
