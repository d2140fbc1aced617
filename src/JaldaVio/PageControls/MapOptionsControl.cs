/*
 * Reads and sets on/off options of the map page by sending an option name to one getter and one
 * setter page function through the map's InvokeScript. Each public Get/Set pair is a thin wrapper
 * that fixes that name, so the pair must use the same name to read back what it wrote. The
 * autocomplete box is handled apart: it is toggled through InvokeService and has no getter here.
 */
namespace JaldaVio
{
    /// <summary>
    /// Reads and sets the options of the map page, and shows or hides its autocomplete box.
    /// </summary>
    internal class MapOptionsControl
    {
        private readonly JaldaVio map;

        internal MapOptionsControl(JaldaVio map)
        {
            this.map = map;
        }

        internal bool Get45DegreeImagery()
        {
            // The page's option name, imagery45, differs from the method's name; the setter below
            // must send the same one.
            return GetOption("imagery45");
        }

        internal void Set45DegreeImagery(bool value)
        {
            SetOption("imagery45", value);
        }

        internal bool GetDoubleClickZoom()
        {
            return GetOption("doubleClickZoom");
        }

        internal void SetDoubleClickZoom(bool value)
        {
            SetOption("doubleClickZoom", value);
        }

        internal bool GetDraggable()
        {
            return GetOption("draggable");
        }

        internal void SetDraggable(bool value)
        {
            SetOption("draggable", value);
        }

        internal bool GetKeyboardShortcuts()
        {
            return GetOption("keyboardShortcuts");
        }

        internal void SetKeyboardShortcuts(bool value)
        {
            SetOption("keyboardShortcuts", value);
        }

        internal bool GetMapTypeControl()
        {
            return GetOption("mapTypeControl");
        }

        internal void SetMapTypeControl(bool value)
        {
            SetOption("mapTypeControl", value);
        }

        internal bool GetOverviewControl()
        {
            // The page calls this option overviewMapControl, not overviewControl as the method
            // name suggests.
            return GetOption("overviewMapControl");
        }

        internal void SetOverviewControl(bool value)
        {
            SetOption("overviewMapControl", value);
        }

        internal bool GetPanControl()
        {
            return GetOption("panControl");
        }

        internal void SetPanControl(bool value)
        {
            SetOption("panControl", value);
        }

        internal bool GetRotateControl()
        {
            return GetOption("rotateControl");
        }

        internal void SetRotateControl(bool value)
        {
            SetOption("rotateControl", value);
        }

        internal bool GetScaleControl()
        {
            return GetOption("scaleControl");
        }

        internal void SetScaleControl(bool value)
        {
            SetOption("scaleControl", value);
        }

        internal bool GetScrollWheel()
        {
            // This key is all lower case, unlike the others; names are sent exactly as written.
            return GetOption("scrollwheel");
        }

        internal void SetScrollWheel(bool value)
        {
            SetOption("scrollwheel", value);
        }

        internal bool GetStreetViewControl()
        {
            return GetOption("streetViewControl");
        }

        internal void SetStreetViewControl(bool value)
        {
            SetOption("streetViewControl", value);
        }

        internal bool GetZoomControl()
        {
            return GetOption("zoomControl");
        }

        internal void SetZoomControl(bool value)
        {
            SetOption("zoomControl", value);
        }

        /// <summary>
        /// Shows or hides the page's autocomplete box; the place chosen in it is reported when it loses focus.
        /// </summary>
        internal void SetAutoCompleteVisible(bool value)
        {
            // Unlike the options, this goes through InvokeService rather than the setMapOption
            // function, so its state cannot be read back with GetOption.
            map.InvokeService("setAutoCompleteVisible", value);
        }

        private bool GetOption(string name)
        {
            // The cast expects a boolean reply; a null or non-boolean reply throws instead of
            // giving false.
            return (bool)map.InvokeScript("getMapOption", name);
        }

        private void SetOption(string name, bool value)
        {
            // Every setter in this class funnels through this one call, passing its fixed option
            // name and the value as a boolean.
            map.InvokeScript("setMapOption", name, value);
        }
    }
}
