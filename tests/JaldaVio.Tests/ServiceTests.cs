/*
 * Runs the geocoding, directions, elevation, places and autocomplete services of a MapPageStandIn
 * and checks what they report. Each test loads the page, subscribes to a completion event, makes
 * one request, and reads the event's status and JSON result. The checks run right after the
 * request returns, so every completion event is expected to have been raised by then. The last
 * test shows the order the code needs: a request before LoadPage throws NoInternetException and
 * nothing appears in map.Calls.
 */
using System.Collections.Generic;
using System.Linq;
using JaldaVio.DirectionsService.Results;
using JaldaVio.Exceptions;
using JaldaVio.GeoData;
using JaldaVio.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace JaldaVio.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void GeocodingFindsANamedPlaceAndNoUnknownOne()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                var results = new List<ServiceCompletedEventArgs<GeocoderStatusOption>>();
                map.GeocodingService.GeocodingCompleted += (s, e) => results.Add(e);
                // Two requests in a row: results keeps their events in order, so index 0 answers
                // the lower-case calgary query and index 1 the unknown name.
                map.GeocodingService.Geocode("calgary");
                map.GeocodingService.Geocode("Atlantis");
                Assert.Equal(GeocoderStatusOption.Ok, results[0].Status);
                // Result is a JSON array string, and the first entry's geometry.location.lat is
                // read.
                Assert.Equal(51.0447, (double)JArray.Parse(results[0].Result)[0]["geometry"]["location"]["lat"]);
                Assert.Equal(GeocoderStatusOption.ZeroResults, results[1].Status);
            }
        }

        [Fact]
        public void ReverseGeocodingGivesTheNearestPlace()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                string result = null;
                map.GeocodingService.ReverseGeocodingCompleted += (s, e) => result = e.Result;
                map.GeocodingService.ReverseGeocode(new LatLng(51.2, -115.5));
                // The result is a JSON array whose first formatted_address is expected to be Banff
                // for this point.
                Assert.Equal("Banff, AB, Canada", (string)JArray.Parse(result)[0]["formatted_address"]);
            }
        }

        [Fact]
        public void ARouteHasOneLegWithItsDistance()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                ServiceCompletedEventArgs<DirectionsQueryStatusOption> route = null;
                map.DirectionsService.DirectionsServiceCompleted += (s, e) => route = e;
                map.DirectionsService.Route("Edmonton", "Calgary");
                Assert.Equal(DirectionsQueryStatusOption.Ok, route.Status);
                // One origin and one destination must give exactly one leg, with a distance value
                // between 270000 and 290000.
                var leg = JObject.Parse(route.Result)["routes"][0]["legs"].Single();
                Assert.InRange((int)leg["distance"]["value"], 270000, 290000);
            }
        }

        [Fact]
        public void ElevationsOfTwoLocations()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                ServiceCompletedEventArgs<ElevationStatusOption> elevations = null;
                map.ElevationService.ElevationCompleted += (s, e) => elevations = e;
                map.ElevationService.GetElevations(new List<LatLng> { new LatLng(53.5, -113.5), new LatLng(52.9, -118.1) });
                Assert.Equal(ElevationStatusOption.Ok, elevations.Status);
                // One elevation comes back for each location, in the order given.
                Assert.Equal(new[] { 645.0, 1062.0 }, JArray.Parse(elevations.Result).Select(r => (double)r["elevation"]));
            }
        }

        [Fact]
        public void APlaceSearchAndAFoundPlacesDetails()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                string found = null, details = null;
                map.PlacesService.PlaceSearchServiceCompleted += (s, e) => found = e.Result;
                map.PlacesService.PlaceDetailsServiceCompleted += (s, e) => details = e.Status + " " + JObject.Parse(e.Result)["name"];
                map.PlacesService.Search("red");
                // The search for red must find exactly one place; its place_id feeds the details
                // request, whose handler joins the status and the name.
                map.PlacesService.GetDetails((string)JArray.Parse(found).Single()["place_id"]);
                Assert.Equal("Ok Red Deer", details);
            }
        }

        [Fact]
        public void TheAutocompleteBoxReportsTheChosenPlace()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                AutoCompleteEndEventArgs chosen = null;
                map.AutoCompleteService.AutoCompleteEnd += (s, e) => chosen = e;
                map.AutoCompleteService.Show();
                Assert.True(map.AutoCompleteVisible);
                // Picking a place raises AutoCompleteEnd with the status, the location and the
                // formatted address.
                map.ChooseAutoCompletePlace("Jasper");
                Assert.Equal(PlacesServiceStatusOption.Ok, chosen.Status);
                Assert.Equal(-118.0814, chosen.LatLng.Lng);
                Assert.Equal("Jasper, AB, Canada", chosen.FormattedAddress);
                map.AutoCompleteService.Hide();
                Assert.False(map.AutoCompleteVisible);
            }
        }

        [Fact]
        public void ARequestBeforeThePageHasLoadedThrows()
        {
            using (var map = new MapPageStandIn())
            {
                // Both a service request and showing the autocomplete box throw when no page is
                // loaded.
                Assert.Throws<NoInternetException>(() => map.GeocodingService.Geocode("Calgary"));
                Assert.Throws<NoInternetException>(() => map.AutoCompleteService.Show());
                Assert.Empty(map.Calls);
            }
        }
    }
}
