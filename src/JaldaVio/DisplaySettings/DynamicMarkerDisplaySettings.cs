using System.Drawing;

namespace JaldaVio.DisplaySettings
{
    /// <summary>
    /// Stores visual settings for drawing a marker pin; each kind of pin has its own subclass.
    /// </summary>
    public abstract class DynamicMarkerDisplaySettings : IDisplaySettings
    {
        Color _fillColor;
        /// <summary>
        /// The fill color of the pin.
        /// </summary>
        public Color FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; }
        }

        double _fillOpacity;
        /// <summary>
        /// The fill opacity between 0.0 and 1.0
        /// </summary>
        public double FillOpacity
        {
            get { return _fillOpacity; }
            set
            {
                if (value < 0.0 || value > 1.0)
                    _fillOpacity = 1.0;
                else
                    _fillOpacity = value;
            }
        }

        protected DynamicMarkerDisplaySettings()
        {
            FillColor = Color.Red;
            FillOpacity = 1.0;
        }

        public void CopyFrom(object obj)
        {
            DynamicMarkerDisplaySettings rhs = obj as DynamicMarkerDisplaySettings;

            if (rhs == null)
                return;

            FillColor = rhs.FillColor;
            FillOpacity = rhs.FillOpacity;
        }

        public override bool Equals(object obj)
        {
            DynamicMarkerDisplaySettings rhs = obj as DynamicMarkerDisplaySettings;

            if (rhs == null || rhs.GetType() != GetType())
                return false;

            return FillColor.Equals(rhs.FillColor) && FillOpacity == rhs.FillOpacity;
        }

        public override int GetHashCode()
        {
            return FillColor.GetHashCode() ^ FillOpacity.GetHashCode();
        }
    }

    /// <summary>
    /// Stores visual settings for drawing a dot pin.
    /// </summary>
    public class DotPinDisplaySettings : DynamicMarkerDisplaySettings
    {
    }

    /// <summary>
    /// Stores visual settings for drawing a pin labelled with one character.
    /// </summary>
    public class CharPinDisplaySettings : DynamicMarkerDisplaySettings
    {
    }

    /// <summary>
    /// Stores visual settings for drawing a pin that shows an icon.
    /// </summary>
    public class IconPinDisplaySettings : DynamicMarkerDisplaySettings
    {
    }

    /// <summary>
    /// Stores visual settings for drawing a pin labelled with a text.
    /// </summary>
    public class TextPinDisplaySettings : DynamicMarkerDisplaySettings
    {
    }
}
