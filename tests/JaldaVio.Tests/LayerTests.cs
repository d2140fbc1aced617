/*
 * Checks that feature layers built on a MapPageStandIn reach its page. Each test loads the page,
 * builds the same five layers through AddLayers, changes layers, single features or whole
 * collections, then reads back the JSON in map.Features. That JSON is keyed by layer id, with one
 * token per feature holding Feature, DisplaySettings, DisplayMode and Options. In DisplaySettings,
 * index 0 holds the normal settings and index 1 the highlight settings, as the assertions read
 * them. Order matters: features added before LoadPage stay in their collections but nothing is
 * sent, and StartOver followed by LoadPage clears both layers and features. The last test drives
 * the properties screens through Ui on a plain JaldaVio map.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JaldaVio.DisplaySettings;
using JaldaVio.DisplaySettings.GUI;
using JaldaVio.FeatureLayers;
using JaldaVio.FeatureLayers.GUI;
using JaldaVio.Features;
using JaldaVio.Features.Markers;
using JaldaVio.GeoData;
using JaldaVio.Styles;
using JaldaVio.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;
using ___codefort;
using Icon = JaldaVio.Features.Icon;

namespace JaldaVio.Tests
{
    public class LayerTests
    {
        /// <summary>
        /// Pairs a flat list of numbers as latitude then longitude, so Path(50, -110, 51, -111)
        /// gives two points; with an odd count the last number is dropped, because Length / 2
        /// rounds down.
        /// </summary>
        static List<LatLng> Path(params double[] coordinates) =>
            Enumerable.Range(0, coordinates.Length / 2).Select(i => new LatLng(coordinates[2 * i], coordinates[2 * i + 1])).ToList();

        // A layer of each type, with two features each (markers: the four pins).
        static IFeatureLayer[] AddLayers(JaldaVio map)
        {
            var layers = map.FeatureLayerCollection;
            // The marker layer gets one pin of each kind, in DotPin, CharPin, IconPin, TextPin
            // order, and the tests address them as indexes 0 to 3 by that order.
            var markers = layers.AddMarkerLayer("markers");
            markers.Collection.Add(new DotPin(53.5, -113.5, "dot"));
            markers.Collection.Add(new CharPin(51, -114, 'A', "char"));
            markers.Collection.Add(new IconPin(52, -118, "pin.png", "icon"));
            markers.Collection.Add(new TextPin(55, -118.8, "Here", "text"));
            var icons = layers.AddIconLayer("icons");
            icons.Collection.Add(new Icon(51, -115, "first"));
            icons.Collection.Add(new Icon(52, -116, "second"));
            var lines = layers.AddPolylineLayer("lines");
            lines.Collection.Add(new Polyline(Path(50, -110, 51, -111)));
            lines.Collection.Add(new Polyline(Path(52, -112, 53, -113, 54, -114)));
            var areas = layers.AddPolygonLayer("areas");
            areas.Collection.Add(new Polygon(Path(50, -110, 51, -111, 50, -111)));
            areas.Collection.Add(new Polygon(Path(52, -110, 53, -111, 52, -111)));
            // A heatmap keeps its points as one list, so the page shows the whole layer as a
            // single feature holding both points.
            var heat = layers.AddHeatmapLayer("heat");
            heat.Points = Path(53, -113, 53.1, -113.1);
            // The tests cast by position, from layers[0] as MarkerLayer to layers[4] as
            // HeatmapLayer, so this order must not change.
            return new IFeatureLayer[] { markers, icons, lines, areas, heat };
        }

        /// <summary>
        /// Selects the token at a JSON path such as DisplaySettings[0].Style from each feature of
        /// one layer, in feature order; a path that is not found gives null for that feature.
        /// </summary>
        static IEnumerable<JToken> Values(MapPageStandIn page, string layerId, string path) => page.Features[layerId].Select(feature => feature.SelectToken(path));

        [Fact]
        public void ThePageDrawsEachLayersFeaturesWithItsSettings()
        {
            using (var map = new MapPageStandIn())
            {
                // The page is loaded before the layers are added, so each addition is sent to it
                // at once.
                map.LoadPage();
                var layers = AddLayers(map);
                // Expected feature counts per layer: four pins, two icons, two lines, two areas
                // and one heatmap feature.
                Assert.Equal(new[] { 4, 2, 2, 2, 1 }, new[] { "markers", "icons", "lines", "areas", "heat" }.Select(id => map.Features[id].Count));
                // For the char pin, the default normal fill is red and the highlight fill is
                // yellow, both written as lower-case hex.
                Assert.Equal(new[] { "#ff0000", "#ffff00" }, map.Features["markers"][1]["DisplaySettings"].Select(s => (string)s["FillColor"]));
                Assert.Equal("A", (string)map.Features["markers"][1]["Feature"]["Character"]);
                Assert.Equal("pin.png", (string)map.Features["markers"][2]["Feature"]["IconImagePath"]);
                // Each path keeps its own point count, two and three.
                Assert.Equal(new[] { 2, 3 }, Values(map, "lines", "Feature.Path").Select(path => path.Count()));
                Assert.Equal("Solid", (string)map.Features["lines"][0]["DisplaySettings"][0]["Style"]);
                Assert.Equal("#00008b", (string)map.Features["areas"][0]["DisplaySettings"][1]["StrokeColor"]);
                Assert.Equal(2, map.Features["heat"][0]["Feature"]["Points"].Count());
                Assert.Equal(0.6, (double)map.Features["heat"][0]["DisplaySettings"][0]["Opacity"]);

                // A feature added again with equal settings gets an equal binding, found in a hash set.
                var markers = ((MarkerLayer)layers[0]).Collection;
                // Markers[0].Marker is the DotPin, so adding it again makes a fifth profile at
                // index 4, built with the layer's current settings.
                markers.Add(markers.Markers[0].Marker);
                Assert.Contains(markers.Markers[4], new HashSet<MarkerDisplayProfile> { markers.Markers[0] });
                var areas = ((PolygonLayer)layers[3]).Collection;
                // The new polygon binding gets separate settings objects, filled by CopyFrom from
                // the layer's own, and must still equal the binding at index 0.
                PolygonDisplaySettings settings = new PolygonDisplaySettings(), highlight = new PolygonDisplaySettings();
                settings.CopyFrom(layers[3].DisplaySettings);
                highlight.CopyFrom(layers[3].HighlightDisplaySettings);
                areas.Add(areas.Polygons[0].Polygon, DisplayModeOption.Normal, settings, highlight);
                Assert.Contains(areas.Polygons[2], new HashSet<PolygonDisplayBinding> { areas.Polygons[0] });
            }
        }

        [Fact]
        public void LayerChangesReachEveryFeatureOnThePage()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                var layers = AddLayers(map);
                var markers = (MarkerLayer)layers[0];
                var icons = (IconLayer)layers[1];
                var lines = (PolylineLayer)layers[2];
                var areas = (PolygonLayer)layers[3];

                var markerSettings = new MarkerDisplaySettings();
                // Only the TextPin entry turns blue: the pin at index 3, a TextPin, shows blue,
                // while the DotPin at index 0 keeps the default red. The same object serves as
                // both normal and highlight settings, so reading index 1 checks both assignments.
                markerSettings[MarkerTypeOption.TextPin].FillColor = Color.Blue;
                markers.DisplaySettings = markerSettings;
                markers.HighlightDisplaySettings = markerSettings;
                Assert.Equal("#0000ff", (string)map.Features["markers"][3]["DisplaySettings"][1]["FillColor"]);
                Assert.Equal("#ff0000", (string)map.Features["markers"][0]["DisplaySettings"][1]["FillColor"]);
                // Assigning a layer's settings reaches every feature already on the page, which is
                // why each check runs over all of the layer's features.
                lines.DisplaySettings = new PolylineDisplaySettings { Style = new LineArrowStyle(ArrowStyleOption.ForwardOpenArrow) };
                Assert.All(Values(map, "lines", "DisplaySettings[0].Style"), style => Assert.Equal("ForwardOpenArrow", (string)style));
                icons.HighlightDisplaySettings = new IconDisplaySettings { IconImagePath = "hot.png" };
                Assert.All(Values(map, "icons", "DisplaySettings[1].IconImagePath"), path => Assert.Equal("hot.png", (string)path));
                areas.DisplaySettings = new PolygonDisplaySettings { FillOpacity = 0.25 };
                Assert.All(Values(map, "areas", "DisplaySettings[0].FillOpacity"), opacity => Assert.Equal(0.25, (double)opacity));
                ((HeatmapLayer)layers[4]).DisplaySettings = new HeatmapDisplaySettings { Radius = 30 };
                Assert.Equal(30, (int)map.Features["heat"][0]["DisplaySettings"][0]["Radius"]);

                // Options changes: every layer is hidden, then single flags are turned off or on
                // layer by layer.
                foreach (var layer in layers)
                    layer.Visible = false;
                markers.ShowDescription = markers.Clickable = markers.Inspectable = false;
                icons.Draggable = true;
                icons.DoubleClickable = false;
                lines.Inspectable = areas.Clickable = false;
                Assert.All(new[] { "markers", "icons", "lines", "areas", "heat" }, id => Assert.All(Values(map, id, "Options.Visible"), v => Assert.False((bool)v)));
                // DoubleClickable was never changed on the marker layer, so it stays true while
                // the other three flags are false.
                Assert.All(Values(map, "markers", "Options").Select(o => new[] { o["ShowDescription"], o["Clickable"], o["Inspectable"], o["DoubleClickable"] }),
                    o => Assert.Equal(new[] { false, false, false, true }, o.Select(v => (bool)v)));
                Assert.All(Values(map, "icons", "Options"), o => Assert.True((bool)o["Draggable"] && !(bool)o["DoubleClickable"]));
                Assert.All(Values(map, "lines", "Options.Inspectable").Concat(Values(map, "areas", "Options.Clickable")), v => Assert.False((bool)v));
            }
        }

        [Fact]
        public void OneFeatureChangesAndRemovalsReachThePage()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                var layers = AddLayers(map);
                var markers = (MarkerLayer)layers[0];
                var icons = (IconLayer)layers[1];
                markers.Collection.SetDisplayMode(1, DisplayModeOption.Highlight);
                markers.Collection.SetLocation(2, 50, -100);
                icons.Collection.SetOptions(1, "renamed");
                ((PolylineLayer)layers[2]).Collection.SetPath(0, Path(1, 1, 2, 2, 3, 3, 4, 4));
                ((PolygonLayer)layers[3]).Collection.Remove(0);
                // Highlight shows on the page as DisplayMode 1.
                Assert.Equal(1, (int)map.Features["markers"][1]["DisplayMode"]);
                Assert.Equal(-100, (double)map.Features["markers"][2]["Feature"]["Lng"]);
                Assert.Equal("renamed", (string)map.Features["icons"][1]["Feature"]["Description"]);
                Assert.Equal(4, map.Features["lines"][0]["Feature"]["Path"].Count());
                // After the removal, the one remaining polygon is the second one added, whose
                // first point has latitude 52; later features move down one index.
                Assert.Equal(52, (double)map.Features["areas"].Single()["Feature"]["Path"][0]["Lat"]);

                icons.Collection.RemoveAll();
                Assert.Empty(map.Features["icons"]);
                Assert.Equal(0, icons.Collection.Count);

                // Removing all layers empties every layer's list on the page and also the
                // collections the test still holds.
                map.FeatureLayerCollection.RemoveAll();
                Assert.All(map.Features.Values, Assert.Empty);
                Assert.Equal(0, markers.Collection.Count);

                AddLayers(map);
                // StartOver followed by LoadPage leaves no features on the page and no layer named
                // markers, even though layers were added just before.
                map.StartOver();
                map.LoadPage();
                Assert.Empty(map.Features);
                Assert.Null(map.FeatureLayerCollection["markers"]);
            }
        }

        [Fact]
        public void BeforeThePageHasLoadedCollectionsKeepTheirFeaturesAndSendNothing()
        {
            using (var map = new MapPageStandIn())
            {
                // LoadPage is never called: the collections still count their features, while
                // map.Calls stays empty.
                var layers = AddLayers(map);
                Assert.Equal(4, ((MarkerLayer)layers[0]).Collection.Count);
                Assert.Equal(2, ((PolylineLayer)layers[2]).Collection.Count);
                Assert.Empty(map.Calls);
            }
        }

        [Fact]
        public void FeatureMouseEventsNameTheirLayerAndIndex()
        {
            using (var map = new MapPageStandIn())
            {
                map.LoadPage();
                var layers = AddLayers(map);
                var seen = new List<object>();
                map.MapMakerMouseLeave += (s, e) => seen.Add(new object[] { e.Layer, e.Index });
                map.MapIconMouseDoubleClick += (s, e) => seen.Add(new object[] { e.Layer, e.Index });
                map.MapPolylineMouseMove += (s, e) => seen.Add(new object[] { e.Layer, e.Index });
                map.MapPolygonMouseClick += (s, e) => seen.Add(new object[] { e.Layer, e.Index });
                // Each callback names a layer id, a feature index and an event name, and the
                // handlers record the matching layer object and index.
                map.Callback.FeatureMouseEvent("markers", 3, "MouseLeave");
                map.Callback.FeatureMouseEvent("icons", 1, "MouseDoubleClick");
                map.Callback.FeatureMouseEvent("lines", 0, "MouseMove");
                map.Callback.FeatureMouseEvent("areas", 1, "MouseClick");
                // No handler listens for polygon MouseMove, so this call records nothing and the
                // list ends with four entries.
                map.Callback.FeatureMouseEvent("areas", 1, "MouseMove");
                Assert.Equal(new object[] { new object[] { layers[0], 3 }, new object[] { layers[1], 1 }, new object[] { layers[2], 0 }, new object[] { layers[3], 1 } }, seen);
            }
        }

        [Fact]
        public void LayerScreensShowAndApplyTheLayersSettings()
        {
            // The properties screens work on the layers of a plain JaldaVio map, and LoadPage is
            // never called.
            using (var map = new JaldaVio())
            {
                var markers = map.FeatureLayerCollection.AddMarkerLayer("markers");
                var screen = new MarkerLayerProperties();
                // Applying with no layer set reports the problem in the status label and does not
                // throw.
                Ui.Click(screen, "applyButton");
                Assert.Equal("Layer must not be empty", Ui.Field<Label>(screen, "statusLabel").Text);

                markers.ShowDescription = false;
                // Setting Layer fills the controls from the layer, so the check box shows the
                // earlier ShowDescription change.
                screen.Layer = markers;
                Assert.False(Ui.Field<CheckBox>(screen, "showDescriptionCheckBox").Checked);
                var highlight = Ui.Field<MarkerDisplaySettingsControl>(screen, "highlightDisplaySettingsControl");
                // The default highlight DotPin fill is yellow. The colors are compared through
                // ToArgb, because a named Color and an unnamed one are not equal even when their
                // values match.
                Assert.Equal(Color.Yellow.ToArgb(), highlight.DisplaySettings[MarkerTypeOption.DotPin].FillColor.ToArgb());
                Ui.Field<CheckBox>(screen, "visibleCheckBox").Checked = false;
                // Box 1 is the CharPin opacity, as the check after Apply reads; ToString writes
                // the number with the current culture's decimal separator.
                Ui.Field<TextBox[]>(highlight, "opacityTextBoxes")[1].Text = 0.5.ToString();
                Ui.Click(screen, "applyButton");
                // A successful apply clears the status label and writes back both the visibility
                // and the highlight settings.
                Assert.Equal("", Ui.Field<Label>(screen, "statusLabel").Text);
                Assert.False(markers.Visible);
                Assert.Equal(0.5, ((MarkerDisplaySettings)markers.HighlightDisplaySettings)[MarkerTypeOption.CharPin].FillOpacity);

                var heat = map.FeatureLayerCollection.AddHeatmapLayer("heat");
                var heatScreen = new HeatmapLayerProperties { Layer = heat };
                Assert.True(Ui.Field<CheckBox>(heatScreen, "visibleCheckBox").Checked);
                // The radius box sits inside the nested display settings control, so two Field
                // calls are needed to reach it.
                Ui.Field<TextBox>(Ui.Field<HeatmapDisplaySettingsControl>(heatScreen, "displaySettingsControl"), "numericTextBox_Radius").Text = "40";
                Ui.Click(heatScreen, "applyButton");
                Assert.Equal(40, ((HeatmapDisplaySettings)heat.DisplaySettings).Radius);
            }
        }
    }
}
