namespace JaldaVio
{
    /// <summary>
    /// The keys of a map control: its licence key and its Google Maps API key. A change asks for the licence check again.
    /// </summary>
    internal class LicenseSettings
    {
        private readonly JaldaVio map;
        private string licenseKey;
        private string googleApiKey;

        internal LicenseSettings(JaldaVio map)
        {
            this.map = map;
            map.HandleCreated += delegate { Reload(); };
        }

        internal string LicenseKey
        {
            get { return licenseKey; }
            set
            {
                licenseKey = value;
                Reload();
            }
        }

        internal string GoogleApiKey
        {
            get { return googleApiKey; }
            set
            {
                googleApiKey = value;
                MapPageSource.GoogleApiKey = value;
                Reload();
            }
        }

        /// <summary>
        /// Asks for the licence check again; its answer can only be shown once the control has its handle.
        /// </summary>
        internal void Reload()
        {
            if (map.IsHandleCreated)
                MapPageSource.RequestCheck(map);
        }
    }
}
