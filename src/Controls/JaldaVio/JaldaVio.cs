/*
 * Wraps a WebBrowser that shows a map page and exposes that map as a WinForms control with events,
 * option properties and service objects. Internal Raise methods take plain numbers and strings,
 * build GeoData values and event args, and raise the public events or hand service results to the
 * matching service object. Each option property keeps a cached field: its getter refreshes the
 * field from the live map, and its setter pushes to the map, only while IsMapAvailable is true. A
 * document-completed callback is moved onto the UI thread, checks the license, loads the map page
 * or a notice page, and clears IsMapInitialized until the page reports back.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security;
using System.ComponentModel;

using NETWORKLIST;

using JaldaVio.GeoData;
using JaldaVio.MapEvents;
using JaldaVio.FeatureLayers.Collections;

namespace JaldaVio
{
    public partial class JaldaVio : UserControl
    {
        #region Public Events

        /// <summary>
        /// Event raised when the map has been initialized and the map center, zoom and bound can be retrieved
        /// </summary>
        public event EventHandler<MapInitializedEventArgs> MapInitialized;

        /// <summary>
        /// Event raised when the map has stopped moving and the center, zoom, and bounds can be retrieved
        /// </summary>
        public event EventHandler<MapIdleEventArgs> MapIdle;

        /// <summary>
        /// Event raised when the map’s center property changes.
        /// </summary>
        public event EventHandler<MapCenterChangedEventArgs> MapCenterChanged;

        /// <summary>
        /// Event raised when the map’s zoom property changes
        /// </summary>
        public event EventHandler<MapZoomChangedEventArgs> MapZoomChanged;

        /// <summary>
        /// Event raised when the viewport bound has changed.
        /// </summary>
        public event EventHandler<MapBoundsChangedEventArgs> MapBoundsChanged;

        /// <summary>
        /// Event raised when a mousemove on the map.
        /// </summary>
        public event EventHandler<MapMouseEventArgs> MapMouseMove;

        /// <summary>
        /// Event raised when a mouseup on the map.
        /// </summary>
        public event EventHandler<MapMouseEventArgs> MapMouseUp;

        /// <summary>
        /// Event raised when a mousedown on the map.
        /// </summary>
        public event EventHandler<MapMouseEventArgs> MapMouseDown;

        /// <summary>
        /// Event raised when a click on the map. 
        /// </summary>
        public event EventHandler<MapMouseClickEventArgs> MapMouseClick;

        /// <summary>
        /// Event raised when a double click on the map.
        /// </summary>
        public event EventHandler<MapMouseEventArgs> MapMouseDoubleClick;

        /// <summary>
        /// Event raised when the mouse enters the marker area.
        /// </summary>
        public event EventHandler<MapMarkerMouseMoveEventArgs> MapMarkerMouseMove;

        /// <summary>
        /// Event raised when the mouse leaves the marker area.
        /// </summary>
        public event EventHandler<MapMarkerMouseLeaveEventArgs> MapMakerMouseLeave;

        /// <summary>
        /// Event raised when the mouse left on the marker area.
        /// </summary>
        public event EventHandler<MapMarkerMouseClickEventArgs> MapMarkerMouseClick;

        /// <summary>
        /// Event raised when the mouse double left button click on the marker area.
        /// </summary>
        public event EventHandler<MapMarkerMouseDoubleClickEventArgs> MapMarkerMouseDoubleClick;

        /// <summary>
        /// Event raised when the mouse enters the info icon area.
        /// </summary>
        public event EventHandler<MapIconMouseMoveEventArgs> MapIconMouseMove;

        /// <summary>
        /// Event raised when the mouse leaves the info icon area.
        /// </summary>
        public event EventHandler<MapIconMouseLeaveEventArgs> MapIconMouseLeave;

        /// <summary>
        /// Event raised when the mouse left button on the info icon area.
        /// </summary>
        public event EventHandler<MapIconMouseClickEventArgs> MapIconMouseClick;

        /// <summary>
        /// Event raised when the mouse double left button click on the info icon area.
        /// </summary>
        public event EventHandler<MapIconMouseDoubleClickEventArgs> MapIconMouseDoubleClick;

        /// <summary>
        /// Event raised when the mouse enters the polyline area.
        /// </summary>
        public event EventHandler<MapPolylineMouseMoveEventArgs> MapPolylineMouseMove;

        /// <summary>
        /// Event raised when the mouse leaves the polyline area.
        /// </summary>
        public event EventHandler<MapPolylineMouseLeaveEventArgs> MapPolylineMouseLeave;

        /// <summary>
        /// Event raised when the mouse left button on the polyline area.
        /// </summary>
        public event EventHandler<MapPolylineMouseClickEventArgs> MapPolylineMouseClick;

        /// <summary>
        /// Event raised when the mouse left button double click on the polyline area.
        /// </summary>
        public event EventHandler<MapPolylineMouseDoubleClickEventArgs> MapPolylineMouseDoubleClick;

        /// <summary>
        /// Event raised when the mouse enters the polygon area.
        /// </summary>
        public event EventHandler<MapPolygonMouseMoveEventArgs> MapPolygonMouseMove;

        /// <summary>
        /// Event raised when the mouse leaves the polygon area.
        /// </summary>
        public event EventHandler<MapPolygonMouseLeaveEventArgs> MapPolygonMouseLeave;

        /// <summary>
        /// Event raised when the mouse left button on the polygon area.
        /// </summary>
        public event EventHandler<MapPolygonMouseClickEventArgs> MapPolygonMouseClick;

        /// <summary>
        /// Event raised when the mouse left button double click on the polygon area.
        /// </summary>
        public event EventHandler<MapPolygonMouseDoubleClickEventArgs> MapPolygonMouseDoubleClick;

        #endregion Public Events

        #region Private Fields

        /// <summary>
        /// Both delegates are built once in the constructor and kept for the control's lifetime.
        /// One is handed to the EventBinder, and the other is the target passed to Invoke, so the
        /// same instances are used on every page load.
        /// </summary>
        private readonly DataLayerCallback evaluateDocumentCompleted;
        private readonly DataLayerCallback updateWebBrowserDocumentCompleted;
        private readonly WebpageCallback webpageCallback;
        private readonly LicenseSettings licenseSettings;
        private readonly EventBinder eventBinder;
        private readonly MapControl mapControl;
        private readonly GeocodingControl geocodingControl;
        private readonly DirectionsControl directionsControl;
        private readonly MapOptionsControl mapOptionsControl;
        private readonly ElevationControl elevationControl;
        private readonly GeometryControl geometryControl;
        private readonly PlacesControl placesControl;

        /// <summary>
        /// Each option field below holds the value the matching property returns while the map is
        /// unavailable. The constructor sets the defaults, and each getter overwrites the field
        /// with the live value whenever the map is available, so it holds the last value set or
        /// last read.
        /// </summary>
        private MapTypeIdOption mapTypeId;
        private int mapZoom;
        /// <summary>
        /// Readonly, so this one instance is never replaced. MapCenter writes into it through
        /// CopyFrom and returns this same reference, so a caller holding the returned object sees
        /// later updates to it.
        /// </summary>
        private readonly GeoData.LatLng mapCenter;
        private bool map45DegreeImageryEnable;
        private bool mapDoubleClickZoomEnable;
        private bool mapDraggable;
        private bool mapKeyboardShortcutsEnable;
        private bool mapTypeControlEnable;
        private bool mapOverviewControlEnable;
        private bool mapPanControlEnable;
        private bool mapRotateControlEnable;
        private bool mapScaleControlEnable;
        private bool mapScrollWheelEnable;
        private bool mapStreetViewControlEnable;
        private bool mapZoomControlEnable;

        private TableLayoutPanel tableLayoutPanel;
        private WebBrowser webBrowser;
        private HostControl hostControl;
        private NetworkListManager networkListManager;
        private FeatureLayerCollection featureLayerCollection;
        private MapMathService mathService;
        private MapGeocodingService geocodingService;
        private MapDirectionsService directionsService;
        private MapElevationService elevationService;
        private MapGeometryService geometryService;
        private MapPlacesService placesService;
        private MapAutoCompleteService autoCompleteService;
        private MapDataLayerService dataLayerService;
        /// <summary>
        /// Set true only by RaiseMapInitializedEvent. StartOver and
        /// UpdateWebBrowserDocumentCompleted set it back to false, and the constructor starts it
        /// false.
        /// </summary>
        private bool isMapInitialized;

        #endregion Private Fields

        public JaldaVio()
        {
            // Must run first, because hostControl and webBrowser, used in the lines just below,
            // are created here.
            InitializeComponent();

            // The delegates must exist before the EventBinder is given evaluateDocumentCompleted a
            // few lines further on.
            evaluateDocumentCompleted = new DataLayerCallback(EvaluateDocumentCompleted);
            updateWebBrowserDocumentCompleted = new DataLayerCallback(UpdateWebBrowserDocumentCompleted);

            hostControl.DisplayLevel = Level.Five;

            webpageCallback = new WebpageCallback(this);
            // The callback object, which is given this control, becomes the object that page
            // script reaches through window.external.
            webBrowser.ObjectForScripting = webpageCallback;
            // Stops the browser from showing script error dialogs to the user, so errors in the
            // map page do not interrupt the host form.
            webBrowser.ScriptErrorsSuppressed = true;

            // Must be created before any IsMapAvailable check, since that property reads
            // NetworkManager.IsConnectedToInternet and would fail on a null manager.
            NetworkManager = new NetworkListManager();

            licenseSettings = new LicenseSettings(this);

            // The DocumentCompleted callback is assigned before AddHandlers is called, so the
            // binder has a target in place when it starts handling events.
            EventBinder binder = new EventBinder();
            binder.DocumentCompleted = evaluateDocumentCompleted;
            eventBinder = binder;

            // The helper controls are created before the services because each service constructor
            // below takes one or two of them. MapAutoCompleteService is the one that takes two.
            mapControl = new MapControl(this);
            geocodingControl = new GeocodingControl(this);
            directionsControl = new DirectionsControl(this);
            mapOptionsControl = new MapOptionsControl(this);
            elevationControl = new ElevationControl(this);
            geometryControl = new GeometryControl(this);
            placesControl = new PlacesControl(this);

            eventBinder.AddHandlers();

            // Default settings used until the map page is live, for example zoom 6 and roadmap
            // type. The getters return these while IsMapAvailable is false.
            mapTypeId = MapTypeIdOption.Roadmap;
            mapZoom = 6;
            mapCenter = new GeoData.LatLng(54.4, -115d);
            map45DegreeImageryEnable = true;
            mapDoubleClickZoomEnable = true;
            mapDraggable = true;
            mapKeyboardShortcutsEnable = true;
            mapTypeControlEnable = true;
            mapOverviewControlEnable = true;
            mapPanControlEnable = true;
            mapRotateControlEnable = true;
            mapScaleControlEnable = true;
            mapScrollWheelEnable = true;
            mapStreetViewControlEnable = true;
            mapZoomControlEnable = true;

            // The collection and the services are assigned once through private setters here, so
            // their public getters are never null after construction.
            FeatureLayerCollection = new FeatureLayerCollection(this);
            MathService = new MapMathService(mapControl);
            GeocodingService = new MapGeocodingService(geocodingControl);
            DirectionsService = new MapDirectionsService(directionsControl);
            ElevationService = new MapElevationService(elevationControl);
            GeometryService = new MapGeometryService(geometryControl);
            PlacesService = new MapPlacesService(placesControl);
            AutoCompleteService = new MapAutoCompleteService(mapControl, mapOptionsControl);
            DataLayerService = new MapDataLayerService(mapOptionsControl);

            // The map counts as uninitialized until the loaded page triggers
            // RaiseMapInitializedEvent.
            IsMapInitialized = false;
        }

        #region Internal Members

        internal WebBrowser Browser
        {
            get { return webBrowser; }
        }

        /// <summary>
        /// Private setter: assigned once in the constructor and read by IsMapAvailable on every
        /// property access.
        /// </summary>
        internal NetworkListManager NetworkManager
        {
            get { return networkListManager; }
            private set { networkListManager = value; }
        }

        internal HostControl MapHost
        {
            get { return hostControl; }
        }

        #endregion Internal Members

        #region Internal Events

        /// <summary>
        /// Sets IsMapInitialized before raising the event, so handlers that read MapZoom, MapCenter
        /// or other properties get live map values, provided the network check also passes. The
        /// flag is set even when nobody subscribes.
        /// </summary>
        internal void RaiseMapInitializedEvent(
            double centerLat,
            double centerLng,
            int zoom,
            double swLat,
            double swLng,
            double neLat,
            double neLng)
        {
            IsMapInitialized = true;

            if (MapInitialized != null)
            {
                // The center and the two bounds corners arrive as separate doubles and are
                // combined here. The bounds take the south-west corner first, then the north-east
                // corner.
                GeoData.LatLng latLong = new LatLng(centerLat, centerLng);
                MapInitialized(this, new MapInitializedEventArgs(latLong, zoom, new GeoData.LatLngBounds(swLat, swLng, neLat, neLng)));
            }
        }

        /// <summary>
        /// Raises MapIdle with the same center, zoom and bounds layout as RaiseMapInitializedEvent,
        /// but it does not touch IsMapInitialized. The event args are built only when a subscriber
        /// exists.
        /// </summary>
        internal void RaiseMapIdleEvent(
           double centerLat,
           double centerLng,
           int zoom,
           double swLat,
           double swLng,
           double neLat,
           double neLng)
        {
            if (MapIdle != null)
            {
                GeoData.LatLng latLong = new LatLng(centerLat, centerLng);

                MapIdle(this, new MapIdleEventArgs(latLong, zoom, new GeoData.LatLngBounds(swLat, swLng, neLat, neLng)));
            }
        }

        /// <summary>
        /// Builds the LatLng only when a handler is attached. It does nothing if there are no
        /// subscribers.
        /// </summary>
        internal void RaiseMapCenterChangedEvent(
            double centerLat,
            double centerLng)
        {
            if (MapCenterChanged != null)
            {
                GeoData.LatLng latLong = new LatLng(centerLat, centerLng);

                MapCenterChanged(this, new MapCenterChangedEventArgs(latLong));
            }
        }

        internal void RaiseMapZoomChangedEvent(
            int zoom)
        {
            if (MapZoomChanged != null)
            {
                MapZoomChanged(this, new MapZoomChangedEventArgs(zoom));
            }
        }

        /// <summary>
        /// The four doubles go into LatLngBounds in south-west then north-east order. Passing them
        /// in a different order would give a different box.
        /// </summary>
        internal void RaiseMapBoundsChangedEvent(
            double swLat,
            double swLng,
            double neLat,
            double neLng)
        {
            if (MapBoundsChanged != null)
            {
                MapBoundsChanged(this, new MapBoundsChangedEventArgs(new GeoData.LatLngBounds(swLat, swLng, neLat, neLng)));
            }
        }

        /// <summary>
        /// The pixel position is cut to int by a cast that truncates toward zero. For example, x =
        /// 12.7 becomes 12 and y = -0.5 becomes 0, while lat and lng stay as doubles.
        /// </summary>
        internal void RaiseMapMouseMoveEvent(
            double x,
            double y,
            double lat,
            double lng)
        {
            if (MapMouseMove != null)
            {
                MapMouseMove(this, new MapMouseEventArgs(new Point((int)x, (int)y), new GeoData.LatLng(lat, lng)));
            }
        }

        internal void RaiseMapMouseUpEvent(
            double x,
            double y,
            double lat,
            double lng)
        {
            if (MapMouseUp != null)
            {
                MapMouseUp(this, new MapMouseEventArgs(new Point((int)x, (int)y), new GeoData.LatLng(lat, lng)));
            }
        }

        internal void RaiseMapMouseDownEvent(
            double x,
            double y,
            double lat,
            double lng)
        {
            if (MapMouseDown != null)
            {
                MapMouseDown(this, new MapMouseEventArgs(new Point((int)x, (int)y), new GeoData.LatLng(lat, lng)));
            }
        }

        /// <summary>
        /// The button code is cast straight to MapMouseButtonOption with no range check, so the
        /// enum value is whatever integer the caller passes.
        /// </summary>
        internal void RaiseMapMouseClickEvent(
            double x,
            double y,
            double lat,
            double lng,
            int button)
        {
            if (MapMouseClick != null)
            {
                MapMouseClick(this, new MapMouseClickEventArgs(new Point((int)x, (int)y), new GeoData.LatLng(lat, lng), (MapMouseButtonOption)button));
            }
        }

        internal void RaiseMapMouseDoubleClickEvent(
            double x,
            double y,
            double lat,
            double lng)
        {
            if (MapMouseDoubleClick != null)
            {
                MapMouseDoubleClick(this, new MapMouseEventArgs(new Point((int)x, (int)y), new GeoData.LatLng(lat, lng)));
            }
        }

        /// <summary>
        /// Raises when map geocoding service had completed
        /// </summary>
        internal void RaiseMapGeocodingCompletedEvent(int status, string jsString)
        {
            // No event is raised at this level. The raw status code and result string go to the
            // geocoding service, which owns its own completion event.
            GeocodingService.RaiseMapGeocodingCompletedEvent(status, jsString);
        }

        /// <summary>
        /// Raises when reverse map geocoding service had completed
        /// </summary>
        internal void RaiseMapReverseGeocodingCompletedEvent(int status, string jsString)
        {
            GeocodingService.RaiseMapReverseGeocodingCompletedEvent(status, jsString);
        }

        /// <summary>
        /// Raises map direction search event
        /// </summary>
        internal void RaiseMapDirectionsServiceCompletedEvent(int status, string jsString)
        {
            DirectionsService.RaiseMapDirectionsServiceCompletedEvent(status, jsString);
        }

        /// <summary>
        /// Raised when auto complete text box focus has been lost
        /// </summary>
        internal void RaiseMapAutoCompleteEndEvent(
            double lat, 
            double lng, 
            string formattedAddress, 
            int status)
        {
            // All four values are handed on unchanged to the auto-complete service, which raises
            // its own event.
            AutoCompleteService.RaiseMapAutoCompleteEndEvent(lat, lng, formattedAddress, status);
        }

        /// <summary>
        /// Raised when elevation search had completed
        /// </summary>
        internal void RaiseMapElevationCompletedEvent(int status, string resultString)
        {
            // The status code and result string go to the elevation service unchanged.
            ElevationService.RaiseMapElevationCompletedEvent(status, resultString);
        }

        /// <summary>
        /// Raises when a place search service had been completed
        /// </summary>
        internal void RaiseMapPlaceSearchServiceCompletedEvent(int status, string resultString)
        {
            // Search results and detail results go to separate methods on the same PlacesService
            // instance.
            PlacesService.RaiseMapPlaceSearchServiceCompletedEvent(status, resultString);
        }

        /// <summary>
        /// Raises when a place details service had been completed
        /// </summary>
        internal void RaiseMapPlaceDetailsServiceCompletedEvent(int status, string resultString)
        {
            PlacesService.RaiseMapPlaceDetailsServiceCompletedEvent(status, resultString);
        }

        #endregion Internal Events

        #region Public Members

        /// <summary>
        /// Gets and sets the license key of the map control
        /// </summary>
        public string JaldaVioLicenseKey
        {
            // The key is stored in licenseSettings, not in this control.
            // UpdateWebBrowserDocumentCompleted reads it back here when it checks the license.
            get { return licenseSettings.LicenseKey; }
            set { licenseSettings.LicenseKey = value; }
        }

        public string GoogleApiKey
        {
            // Passed straight through to licenseSettings with no check on the value.
            get { return licenseSettings.GoogleApiKey; }
            set { licenseSettings.GoogleApiKey = value; }
        }

        public FeatureLayerCollection FeatureLayerCollection
        {
            get { return featureLayerCollection; }
            private set { featureLayerCollection = value; }
        }

        public MapMathService MathService
        {
            get { return mathService; }
            private set { mathService = value; }
        }

        public MapGeocodingService GeocodingService
        {
            get { return geocodingService; }
            private set { geocodingService = value; }
        }

        public MapDirectionsService DirectionsService
        {
            get { return directionsService; }
            private set { directionsService = value; }
        }

        public MapElevationService ElevationService
        {
            get { return elevationService; }
            private set { elevationService = value; }
        }

        public MapGeometryService GeometryService
        {
            get { return geometryService; }
            private set { geometryService = value; }
        }

        public MapPlacesService PlacesService
        {
            get { return placesService; }
            private set { placesService = value; }
        }

        public MapAutoCompleteService AutoCompleteService
        {
            get { return autoCompleteService; }
            private set { autoCompleteService = value; }
        }

        public MapDataLayerService DataLayerService
        {
            get { return dataLayerService; }
            private set { dataLayerService = value; }
        }

        /// <summary>
        /// The setter is internal, so outside callers can only read whether the page has reported
        /// initialization.
        /// </summary>
        public bool IsMapInitialized
        {
            get { return isMapInitialized; }
            internal set { isMapInitialized = value; }
        }

        /// <summary>
        /// True when the map has been initialized and the computer is connected to the internet
        /// </summary>
        public bool IsMapAvailable
        {
            // Both conditions are evaluated on each call, so losing the network connection makes
            // the properties fall back to their cached fields at once.
            get { return IsMapInitialized && NetworkManager.IsConnectedToInternet; }
        }

        public MapTypeIdOption MapTypeId
        {
            get
            {
                // When the map is live, the cache is refreshed from it, so a change the user made
                // on the map, such as switching the map type, shows up here.
                if (IsMapAvailable)
                {
                    mapTypeId = mapControl.GetMapTypeId();
                }

                return mapTypeId;
            }
            set
            {
                // Stored before the availability check, so a value set before the map loads is
                // still returned by the getter while the map stays unavailable.
                mapTypeId = value;

                if (IsMapAvailable)
                {
                    mapControl.SetMapTypeId(value);
                }
            }
        }

        public int MapZoom
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapZoom = mapControl.GetZoom();
                }

                return mapZoom;
            }
            set
            {
                // Negative values are silently ignored. For example, -1 leaves the zoom unchanged,
                // while 0 is accepted; no upper bound is checked here.
                if (value < 0)
                {
                    return;
                }

                mapZoom = value;

                if (IsMapAvailable)
                {
                    mapControl.SetZoom(mapZoom);
                }
            }
        }

        public GeoData.LatLng MapCenter
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapCenter.CopyFrom(mapControl.GetCenter());
                }

                return mapCenter;
            }
            set
            {
                // A null value is ignored and the previous center is kept.
                if (value == null)
                {
                    return;
                }

                // Writes into the single cached instance instead of replacing it, since the field
                // is readonly.
                mapCenter.CopyFrom(value);

                if (IsMapAvailable)
                {
                    // Passes the cached instance rather than the caller's object, so the map
                    // receives whatever CopyFrom stored.
                    mapControl.SetCenter(mapCenter);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as MapTypeId, but reads and writes through mapOptionsControl
        /// instead of mapControl. The getter refreshes the field when available, and the setter
        /// stores first, then pushes only when available. The boolean option properties below work
        /// the same way.
        /// </summary>
        public bool Map45DegreeImageryEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    map45DegreeImageryEnable = mapOptionsControl.Get45DegreeImagery();
                }

                return map45DegreeImageryEnable;
            }
            set
            {
                map45DegreeImageryEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.Set45DegreeImagery(map45DegreeImageryEnable);
                }
            }
        }

        public bool MapDoubleClickZoomEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapDoubleClickZoomEnable = mapOptionsControl.GetDoubleClickZoom();
                }

                return mapDoubleClickZoomEnable;
            }
            set
            {
                mapDoubleClickZoomEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetDoubleClickZoom(mapDoubleClickZoomEnable);
                }
            }
        }

        public bool MapDraggable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapDraggable = mapOptionsControl.GetDraggable();
                }

                return mapDraggable;
            }
            set
            {
                mapDraggable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetDraggable(mapDraggable);
                }
            }
        }

        public bool MapKeyboardShortcutsEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapKeyboardShortcutsEnable = mapOptionsControl.GetKeyboardShortcuts();
                }

                return mapKeyboardShortcutsEnable;
            }
            set
            {
                mapKeyboardShortcutsEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetKeyboardShortcuts(mapKeyboardShortcutsEnable);
                }
            }
        }

        public bool MapTypeControlEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapTypeControlEnable = mapOptionsControl.GetMapTypeControl();
                }

                return mapTypeControlEnable;
            }
            set
            {
                mapTypeControlEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetMapTypeControl(mapTypeControlEnable);
                }
            }
        }

        public bool MapOverviewControlEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapOverviewControlEnable = mapOptionsControl.GetOverviewControl();
                }

                return mapOverviewControlEnable;
            }
            set
            {
                mapOverviewControlEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetOverviewControl(mapOverviewControlEnable);
                }
            }
        }

        public bool MapPanControlEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapPanControlEnable = mapOptionsControl.GetPanControl();
                }

                return mapPanControlEnable;
            }
            set
            {
                mapPanControlEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetPanControl(mapPanControlEnable);
                }
            }
        }

        public bool MapRotateControlEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapRotateControlEnable = mapOptionsControl.GetRotateControl();
                }

                return mapRotateControlEnable;
            }
            set
            {
                mapRotateControlEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetRotateControl(mapRotateControlEnable);
                }
            }
        }

        public bool MapScaleControlEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapScaleControlEnable = mapOptionsControl.GetScaleControl();
                }

                return mapScaleControlEnable;
            }
            set
            {
                mapScaleControlEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetScaleControl(mapScaleControlEnable);
                }
            }
        }

        public bool MapScrollWheelEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapScrollWheelEnable = mapOptionsControl.GetScrollWheel();
                }

                return mapScrollWheelEnable;
            }
            set
            {
                mapScrollWheelEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetScrollWheel(mapScrollWheelEnable);
                }
            }
        }

        public bool MapStreetViewControlEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapStreetViewControlEnable = mapOptionsControl.GetStreetViewControl();
                }

                return mapStreetViewControlEnable;
            }
            set
            {
                mapStreetViewControlEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetStreetViewControl(mapStreetViewControlEnable);
                }
            }
        }

        public bool MapZoomControlEnable
        {
            get
            {
                if (IsMapAvailable)
                {
                    mapZoomControlEnable = mapOptionsControl.GetZoomControl();
                }

                return mapZoomControlEnable;
            }
            set
            {
                mapZoomControlEnable = value;

                if (IsMapAvailable)
                {
                    mapOptionsControl.SetZoomControl(mapZoomControlEnable);
                }
            }
        }

        /// <summary>
        /// Unlike the option properties, there is no cached fallback, so this returns null whenever
        /// the map is not initialized or there is no internet connection.
        /// </summary>
        public GeoData.LatLngBounds MapBounds
        {
            get { return IsMapAvailable ? mapControl.GetBounds() : null; }
        }

        /// <summary>
        /// Also null when the map is unavailable, so callers must check for null before using the
        /// bitmap.
        /// </summary>
        public Bitmap MapImage
        {
            get { return IsMapAvailable ? mapControl.GetImage() : null; }
        }

        public void StartOver()
        {
            // Cleared before the layers are removed and the page reloads, so property reads during
            // the reload use the cached fields instead of querying a page that is being replaced.
            IsMapInitialized = false;

            FeatureLayerCollection.RemoveAll();

            ReloadMap();
        }

        private void ReloadMap()
        {
            // Restarting the map is delegated entirely to licenseSettings.Reload.
            licenseSettings.Reload();
        }

        // Send a DocumentCompleted event to the internal handler.
        private void EvaluateDocumentCompleted()
        {
            // Need this call for invoke because the event comes from a different thread, but needs to act on the control
            Invoke(updateWebBrowserDocumentCompleted);
        }

        // make the control visible after page has complete
        private void UpdateWebBrowserDocumentCompleted()
        {
            // This count is an out result of the license check and is not read afterwards in this
            // method.
            int availableRequestCount;
            Status status;

            // Chooses between a server-side and a local license check. Both take the same key and
            // report a Status.
            if (MapPageSource.UsesLicenseServer())
            {
                status = MapPageSource.CheckLicense(JaldaVioLicenseKey, out availableRequestCount);
            }
            else
            {
                status = MapPageSource.CheckLocalLicense(JaldaVioLicenseKey, out availableRequestCount);
            }

            // Pending and Ready leave the current page untouched, and the method returns before
            // the host is shown or the document is replaced.
            if (status == Status.Pending || status == Status.Ready)
            {
                return;
            }

            // Only Done loads the map page. Every other status reaching this point, including any
            // failure, shows the notice page instead.
            string html = status == Status.Done
                ? MapPageSource.GetMapPage()
                : MapPageSource.GetNoticePage();

            MapHost.Visible = true;
            MapHost.Content = MapPageSource.GetHostContent();

            // The new page must report initialization again, so the flag is cleared and the layers
            // are removed before its HTML is assigned.
            IsMapInitialized = false;

            FeatureLayerCollection.RemoveAll();

            // Assigning DocumentText makes the WebBrowser navigate again and raise its own
            // DocumentCompleted when that navigation finishes. If that event reaches this method,
            // the license status is evaluated again on that pass.
            Browser.DocumentText = html;
        }

        #endregion Public Members

        #region Private Event Methods

        /// <summary>
        /// Button handler that runs the same reset-and-reload path as calling StartOver directly.
        /// </summary>
        private void btnStartOver_Click(object sender, EventArgs e)
        {
            StartOver();
        }

        #endregion Private Event Methods

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Handlers are removed before the base call, so no document-completed callback is
            // processed after the window handle is gone; Invoke needs a live handle to marshal the
            // call.
            eventBinder.RemoveHandlers();

            base.OnHandleDestroyed(e);
        }


        IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // Follows the standard designer pattern: the container is disposed only on an explicit
            // Dispose, not during finalization, and only when one was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

    }

}
