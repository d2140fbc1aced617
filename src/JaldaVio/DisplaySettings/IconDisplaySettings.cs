namespace JaldaVio.DisplaySettings
{
    /// <summary>
    /// An icon marker's style.
    /// </summary>
    public class IconDisplaySettings : IDisplaySettings
    {
        /// <summary>
        /// Returns or set the icon marker's image path.
        /// </summary>
        public string IconImagePath { get; set; }

        /// <summary>
        /// Initializes a new instance of the IconDisplaySettings class.
        /// </summary>
        public IconDisplaySettings()
        {
            // Starts as an empty string rather than null, so a fresh instance can be hashed.
            IconImagePath = "";
        }

        /// <summary>
        /// Null or another type is ignored and the current path is kept.
        /// </summary>
        public void CopyFrom(object obj)
        {
            var iconDisplaySettings = obj as IconDisplaySettings;
            if (iconDisplaySettings == null) return;
            IconImagePath = iconDisplaySettings.IconImagePath;
        }

        /// <summary>
        /// Ordinal, case-sensitive path comparison; any object that is not an IconDisplaySettings
        /// compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var iconDisplaySettings = obj as IconDisplaySettings;
            if (iconDisplaySettings == null) return false;
            return string.Equals(IconImagePath, iconDisplaySettings.IconImagePath);
        }

        public override int GetHashCode()
        {
            return IconImagePath.GetHashCode();
        }
    }
}
