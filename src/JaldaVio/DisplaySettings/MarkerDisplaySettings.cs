/*
 * Holds one settings object per marker kind and exposes them by MarkerTypeOption, so callers read
 * and change per-kind settings through the indexer. Updates, through the setter or CopyFrom, copy
 * values into the existing per-kind objects instead of replacing them, so references handed out by
 * the getter stay current.
 */
namespace JaldaVio.DisplaySettings
{
    #region

    using global::JaldaVio.Features.Markers;
    using System;
    using System.Linq;

    #endregion

    public class MarkerDisplaySettings : IDisplaySettings
    {
        /// <summary>
        /// The indexer casts the enum to int, so these four slots must line up with the enum's
        /// numeric values in the order dot, char, icon, text.
        /// </summary>
        private readonly DynamicMarkerDisplaySettings[] markerDisplaySettings;

        #region Constructors

        public MarkerDisplaySettings()
        {
            markerDisplaySettings = new DynamicMarkerDisplaySettings[]
                                    {
                                        new DotPinDisplaySettings(),
                                        new CharPinDisplaySettings(),
                                        new IconPinDisplaySettings(),
                                        new TextPinDisplaySettings(),
                                    };
        }

        #endregion

        public DynamicMarkerDisplaySettings this[MarkerTypeOption markerType]
        {
            get { return markerDisplaySettings[(int)markerType]; }
            set
            {
                markerDisplaySettings[(int)markerType].CopyFrom(value);
            }
        }
        public void CopyFrom(object obj)
        {
            // A null or non-MarkerDisplaySettings argument is ignored without error; otherwise
            // each kind from Enum.GetValues is copied slot by slot.
            var markerDisplaySettings = obj as MarkerDisplaySettings;
            if (markerDisplaySettings != null)
            {
                foreach (MarkerTypeOption markerType in Enum.GetValues(typeof(MarkerTypeOption)))
                {
                    this[markerType].CopyFrom(markerDisplaySettings[markerType]);
                }
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as MarkerDisplaySettings;
            // Equal only when every slot matches its counterpart in the same position, using each
            // element's own Equals.
            return other != null && this.markerDisplaySettings.SequenceEqual(other.markerDisplaySettings);
        }

        public override int GetHashCode()
        {
            return this.markerDisplaySettings[0].GetHashCode() ^ this.markerDisplaySettings[1].GetHashCode() ^ this.markerDisplaySettings[2].GetHashCode() ^ this.markerDisplaySettings[3].GetHashCode();
        }
    }
}
