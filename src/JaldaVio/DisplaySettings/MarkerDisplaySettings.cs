namespace JaldaVio.DisplaySettings
{
    #region

    using global::JaldaVio.Features.Markers;
    using System;
    using System.Linq;

    #endregion

    public class MarkerDisplaySettings : IDisplaySettings
    {
        private readonly DynamicMarkerDisplaySettings[] markerDisplaySettings;

        #region Constructors

        public MarkerDisplaySettings()
        {
            var containerArray = new DynamicMarkerDisplaySettings[]
                                 {
                                     new DotPinDisplaySettings(),
                                     new CharPinDisplaySettings(),
                                     new IconPinDisplaySettings(),
                                     new TextPinDisplaySettings(),
                                 };
            markerDisplaySettings = containerArray;
        }

        #endregion

        public DynamicMarkerDisplaySettings this[MarkerTypeOption markerType]
        {
            get { return markerDisplaySettings[(int)markerType]; }
            set
            {
                var markerStyle = (DynamicMarkerDisplaySettings)markerDisplaySettings[(int)markerType];
                markerStyle.CopyFrom(value);
            }
        }
        public void CopyFrom(object obj)
        {
            var markerDisplaySettings = obj as MarkerDisplaySettings;
            if (markerDisplaySettings != null)
            {
                foreach (object obj2 in Enum.GetValues(typeof(MarkerTypeOption)))
                {
                    var markerStyle = this[(MarkerTypeOption)obj2];
                    markerStyle.CopyFrom(markerDisplaySettings[(MarkerTypeOption)obj2]);
                }
            }
        }

        public override bool Equals(object obj)
        {
            var left = obj as MarkerDisplaySettings;
            return ((left != null) && this.markerDisplaySettings.SequenceEqual<DynamicMarkerDisplaySettings>(left.markerDisplaySettings));
        }

        public override int GetHashCode()
        {
            return (((this.markerDisplaySettings[0].GetHashCode() ^ this.markerDisplaySettings[1].GetHashCode()) ^ this.markerDisplaySettings[2].GetHashCode()) ^ this.markerDisplaySettings[3].GetHashCode());
        }
    }
}
