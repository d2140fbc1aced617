/*
 * Tests the JaldaVio control by driving it from outside. Licence keys are checked locally and
 * against a server on loopback. Other tests check that the page script and the control agree on
 * function names and callbacks, and how the view and options behave before and after LoadPage.
 * Tests that need a loaded page use MapPageStandIn, whose Calls records the page functions the
 * control invokes. The others call WebpageCallback methods directly, as the page script would, and
 * check the events they raise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using JaldaVio.DirectionsService.Results;
using JaldaVio.GeoData;
using JaldaVio.MapEvents;
using JaldaVio.Stubs;
using Xunit;

namespace JaldaVio.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// The twelve boolean option properties of JaldaVio are listed by name so that tests can
        /// loop over all of them through reflection; a name that JaldaVio lacks makes GetProperty
        /// return null, and the test then fails.
        /// </summary>
        static readonly string[] OptionNames = { "Map45DegreeImageryEnable", "MapDoubleClickZoomEnable", "MapDraggable", "MapKeyboardShortcutsEnable", "MapTypeControlEnable",
            "MapOverviewControlEnable", "MapPanControlEnable", "MapRotateControlEnable", "MapScaleControlEnable", "MapScrollWheelEnable", "MapStreetViewControlEnable", "MapZoomControlEnable" };

        static void SetOption(JaldaVio map, string name, bool value) => typeof(JaldaVio).GetProperty(name).SetValue(map, value);

        static bool GetOption(JaldaVio map, string name) => (bool)typeof(JaldaVio).GetProperty(name).GetValue(map);

        [Fact]
        public void LocalLicenceRefusesAWrongKeyAndStartOverChecksAgain()
        {
            // A key that decodes to 200 bytes, but no signature of them
            string key = string.Concat(Enumerable.Range(0, 200).Select(i => ___codefort.StringTable.DecodedStrings[i]));
            using (var withoutHandle = new JaldaVio())
            using (var other = new MapPageStandIn())
            using (var map = new JaldaVio())
            {
                other.CreateControl();
                other.JaldaVioLicenseKey = key;
                other.LoadPage();
                other.FeatureLayerCollection.AddMarkerLayer("m");
                map.CreateControl();
                // Before any key is set, the created control keeps its host hidden.
                Assert.False(map.MapHost.Visible);

                map.JaldaVioLicenseKey = key;
                // Setting a refused key shows the notice at once, without pumping messages, so
                // this check runs synchronously.
                Assert.True(map.MapHost.Visible);
                Assert.Equal("The licence key was refused", map.MapHost.Content);
                Assert.Contains("The licence key was refused", MapPageSource.GetNoticePage());
                Assert.False(withoutHandle.MapHost.Visible);

                // Emptying both the key and the host content shows that the notice seen after
                // Start over comes from a fresh check.
                map.JaldaVioLicenseKey = "";
                map.MapHost.Content = "";
                // Clicking btnStartOver runs the check again, and the refusal text comes back even
                // though the key is now empty.
                Ui.Click(map, "btnStartOver");
                Assert.Equal("The licence key was refused", map.MapHost.Content);
                // The other control's check is its own: its page and layers stay
                Assert.True(other.IsMapInitialized);
                Assert.NotNull(other.FeatureLayerCollection["m"]);
            }
        }

        [Fact]
        public void ServerLicenceAnswersOnAnotherThreadAndRefuses()
        {
            // Binding port 0 lets the system choose a free loopback port; the port is read and
            // released so that LicenseServer can listen on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var answerThreads = new List<int>();
            // Records the managed thread id each time LicenseChecked is raised, so the test can
            // see which thread answered.
            EventHandler record = (s, e) => answerThreads.Add(Thread.CurrentThread.ManagedThreadId);
            // Points the control at the loopback server; the finally block clears the variable and
            // unhooks the handler so later tests don't inherit them.
            Environment.SetEnvironmentVariable("JALDAVIO_LICENSE_SERVER", "http://127.0.0.1:" + port + "/");
            MapPageSource.LicenseChecked += record;
            try
            {
                using (new LicenseServer(port))
                using (var map = new JaldaVio())
                {
                    map.CreateControl();
                    map.JaldaVioLicenseKey = "some key";
                    // Right after the key is set the host is still hidden, because the server's
                    // answer arrives asynchronously.
                    Assert.False(map.MapHost.Visible);

                    // Ui.Pump is asserted to return true once MapHost has become visible.
                    Assert.True(Ui.Pump(() => map.MapHost.Visible));
                    Assert.StartsWith("The licence server refused the licence key", map.MapHost.Content);
                    // At least one LicenseChecked came from a thread other than the test's own.
                    Assert.Contains(answerThreads, id => id != Thread.CurrentThread.ManagedThreadId);
                }
            }
            finally
            {
                MapPageSource.LicenseChecked -= record;
                Environment.SetEnvironmentVariable("JALDAVIO_LICENSE_SERVER", null);
            }
        }

        [Fact]
        public void MapPageDefinesWhatTheControlCallsAndCallsOnlyTheCallback()
        {
            using (var map = new MapPageStandIn())
            {
                map.GoogleApiKey = "api-key-1";
                map.LoadPage();
                // Each view property and option is set to its own value, so every setter reaches
                // the page without changing anything, and Calls collects the page functions used.
                map.MapTypeId = map.MapTypeId;
                map.MapZoom = map.MapZoom;
                map.MapCenter = map.MapCenter;
                Assert.NotNull(map.MapBounds);
                foreach (string name in OptionNames)
                    SetOption(map, name, GetOption(map, name));

                string page = MapPageSource.GetMapPage();
                Assert.Contains("key=api-key-1&", page);
                // Across all these gets and sets, the control uses exactly nine distinct page
                // functions.
                Assert.Equal(9, map.Calls.Distinct().Count());
                Assert.All(map.Calls, function => Assert.Contains("function " + function + "(", page));
                var callbacks = typeof(WebpageCallback).GetMethods().Select(method => method.Name).ToList();
                // Every window.external call in the page text must name a public method of
                // WebpageCallback; the page may call no other host method.
                Assert.All(Regex.Matches(page, @"window\.external\.(\w+)").Cast<Match>(), call => Assert.Contains(call.Groups[1].Value, callbacks));
            }
        }

        [Fact]
        public void BeforeThePageHasLoadedTheViewKeepsWhatIsSet()
        {
            using (var map = new JaldaVio())
            {
                // Defaults before loading: Roadmap, zoom 6, center latitude 54.4, and every option
                // true.
                Assert.Equal(MapTypeIdOption.Roadmap, map.MapTypeId);
                Assert.Equal(6, map.MapZoom);
                Assert.Equal(54.4, map.MapCenter.Lat);
                Assert.All(OptionNames, name => Assert.True(GetOption(map, name)));

                map.MapTypeId = MapTypeIdOption.Terrain;
                map.MapZoom = 9;
                map.MapZoom = -1;
                map.MapCenter = new LatLng(1, 2);
                map.MapCenter = null;
                foreach (string name in OptionNames)
                    SetOption(map, name, false);

                Assert.Equal(MapTypeIdOption.Terrain, map.MapTypeId);
                Assert.Equal(9, map.MapZoom);
                Assert.Equal(2, map.MapCenter.Lng);
                Assert.All(OptionNames, name => Assert.False(GetOption(map, name)));
                // Before any page exists there are no bounds and no image.
                Assert.Null(map.MapBounds);
                Assert.Null(map.MapImage);
            }
        }

        [Fact]
        public void AfterThePageHasLoadedTheViewAndOptionsLiveOnThePage()
        {
            using (var map = new MapPageStandIn())
            {
                var events = new List<string>();
                MapInitializedEventArgs initialized = null;
                map.MapInitialized += (s, e) => initialized = e;
                map.MapZoomChanged += (s, e) => events.Add("zoom " + e.Zoom);
                map.MapCenterChanged += (s, e) => events.Add("center " + e.Center.Lat);
                map.MapBoundsChanged += (s, e) => events.Add("bounds");
                map.MapIdle += (s, e) => events.Add("idle " + e.Zoom);
                map.LoadPage();
                Assert.True(map.IsMapInitialized);
                // Loading raises MapInitialized with zoom 6, center longitude -115, and bounds
                // whose latitudes span 54.4.
                Assert.Equal(6, initialized.Zoom);
                Assert.Equal(-115, initialized.Center.Lng);
                Assert.True(initialized.Bounds.SouthWest.Lat < 54.4 && initialized.Bounds.NorthEast.Lat > 54.4);

                map.MapZoom = 8;
                map.MapCenter = new LatLng(51, -114);
                map.MapTypeId = MapTypeIdOption.Hybrid;
                map.MapScaleControlEnable = false;
                // The idle at zoom 6 comes from loading. A zoom change then raises zoom, bounds
                // and idle, and a center change raises center, bounds and idle. The map type and
                // scale control changes raise none of these events.
                Assert.Equal(new[] { "idle 6", "zoom 8", "bounds", "idle 8", "center 51", "bounds", "idle 8" }, events);
                Assert.Equal("hybrid", map.MapTypeIdOnPage);
                Assert.False(map.GetOptionOnPage("scaleControl"));

                // Reloading the page resets the view and options to their defaults: Roadmap, scale
                // control on, center latitude 54.4.
                map.LoadPage();
                Assert.Equal(MapTypeIdOption.Roadmap, map.MapTypeId);
                Assert.True(map.MapScaleControlEnable);
                Assert.Equal(54.4, map.MapCenter.Lat);
                Assert.True(map.MapBounds.NorthEast.Lng > -115);
            }
        }

        [Fact]
        public void MapMouseEventsComeFromThePage()
        {
            using (var map = new JaldaVio())
            {
                var seen = new List<string>();
                map.MapMouseMove += (s, e) => seen.Add("move " + e.Point.X + " " + e.LatLng.Lat);
                map.MapMouseUp += (s, e) => seen.Add("up " + e.Point.Y);
                map.MapMouseDown += (s, e) => seen.Add("down " + e.LatLng.Lng);
                map.MapMouseClick += (s, e) => seen.Add("click " + e.Button);
                map.MapMouseDoubleClick += (s, e) => seen.Add("double " + e.Point.X);
                var page = (WebpageCallback)map.Browser.ObjectForScripting;
                // The arguments are x, y, lat and lng; x 10.6 is reported as 10, so X is
                // truncated, not rounded.
                page.MapMouseMove(10.6, 20, 1.5, 2.5);
                page.MapMouseUp(1, 2, 3, 4);
                page.MapMouseDown(1, 2, 3, 4);
                page.MapMouseClick(1, 2, 3, 4, 2);
                page.MapMouseDoubleClick(7, 2, 3, 4);
                // The fifth argument of MapMouseClick is the button, and 2 gives Right; the other
                // lines pick Y (2), Lng (4) and X (7) from the same argument order.
                Assert.Equal(new[] { "move 10 1.5", "up 2", "down 4", "click Right", "double 7" }, seen);
            }
        }

        [Fact]
        public void ServiceCompletionsComeFromThePage()
        {
            using (var map = new JaldaVio())
            {
                var seen = new List<string>();
                map.GeocodingService.GeocodingCompleted += (s, e) => seen.Add(e.Status + " " + e.Result);
                map.GeocodingService.ReverseGeocodingCompleted += (s, e) => seen.Add(e.Status + " " + e.Result);
                map.DirectionsService.DirectionsServiceCompleted += (s, e) => seen.Add(e.Status + " " + e.Result);
                map.ElevationService.ElevationCompleted += (s, e) => seen.Add(e.Status + " " + e.Result);
                map.PlacesService.PlaceSearchServiceCompleted += (s, e) => seen.Add(e.Status + " " + e.Result);
                map.PlacesService.PlaceDetailsServiceCompleted += (s, e) => seen.Add(e.Status + " " + e.Result);
                map.AutoCompleteService.AutoCompleteEnd += (s, e) => seen.Add(e.Status + " " + e.LatLng.Lat + " " + e.FormattedAddress);
                var page = (WebpageCallback)map.Browser.ObjectForScripting;
                // Each status int is cast straight to the service's enum: geocoding 1 is
                // ZeroResults, elevation 2 is OverQueryLimit, place details 6 is NotFound, and 0
                // is Ok throughout. Result strings pass through unchanged.
                page.GeocodingCompleted(1, "[]");
                page.ReverseGeocodingCompleted(0, "[r]");
                page.DirectionsServiceCompleted(3, "{d}");
                page.ElevationCompleted(2, "[e]");
                page.PlaceSearchServiceCompleted(0, "[p]");
                page.PlaceDetailsServiceCompleted(6, "null");
                // AutoCompleteEnd takes latitude, longitude, address and status; 5.5 comes back as
                // LatLng.Lat and status 0 as Ok.
                page.AutoCompleteEnd(5.5, 6, "Main St", 0);
                Assert.Equal(new[] { "ZeroResults []", "Ok [r]", DirectionsQueryStatusOption.MaxWaypointsExceeded + " {d}", "OverQueryLimit [e]", "Ok [p]", "NotFound null", "Ok 5.5 Main St" }, seen);
            }
        }
    }
}
