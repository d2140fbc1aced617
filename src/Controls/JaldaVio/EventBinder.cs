using System;

namespace JaldaVio
{
    /// <summary>
    /// Binds a map control to the answers of the licence check.
    /// </summary>
    internal class EventBinder
    {
        /// <summary>
        /// Called when the licence check has an answer.
        /// </summary>
        internal DataLayerCallback DocumentCompleted { get; set; }

        internal void AddHandlers()
        {
            MapPageSource.LicenseChecked += OnLicenseChecked;
        }

        internal void RemoveHandlers()
        {
            MapPageSource.LicenseChecked -= OnLicenseChecked;
        }

        // The answer is delivered with Invoke, which needs the control's handle. It concerns the control
        // that asked for the check, or every control with the key that the licence server answered for.
        private void OnLicenseChecked(object sender, EventArgs e)
        {
            var control = DocumentCompleted.Target as JaldaVio;
            if (control != null && control.IsHandleCreated && (sender == control || Equals(sender, control.JaldaVioLicenseKey)))
                DocumentCompleted();
        }
    }
}
