/*
 * Wraps the binding's backing fields: its Polygon can be set only within this class, but other
 * code in the assembly can set its DisplayMode.
 */
using JaldaVio.DisplaySettings;
using JaldaVio.Features;

namespace ___codefort
{
    internal partial class PolygonDisplayBinding
    {
        internal Polygon Polygon
        {
            get { return _polygon; }
            private set { _polygon = value; }
        }

        internal DisplayModeOption DisplayMode
        {
            get { return _displayMode; }
            set { _displayMode = value; }
        }
    }
}
