/*
 * Checks the display settings classes: values out of range fall back to defaults instead of being
 * stored, CopyFrom copies values across, and Equals compares values. It also checks that marker
 * texts compare without case and that NoInternetException gives its message.
 */
using System.Drawing;
using JaldaVio.DisplaySettings;
using JaldaVio.Features.Markers;
using JaldaVio.GoogleData;
using JaldaVio.Styles;
using Xunit;

namespace JaldaVio.Tests
{
    public class DisplaySettingsTests
    {
        [Fact]
        public void PolylineSettingsFallBackCopyAndCompareByStyle()
        {
            // Opacity 1.5 is above 1 and falls back to 1.0, and weight 0 falls back to 4; colour
            // and style keep their defaults, red and solid.
            var polyline = new PolylineDisplaySettings { StrokeOpacity = 1.5, StrokeWeight = 0 };
            Assert.Equal(Color.Red, polyline.StrokeColor);
            Assert.Equal(1.0, polyline.StrokeOpacity);
            Assert.Equal(4, polyline.StrokeWeight);
            Assert.Equal(new LineDashStyle(DashStyleOption.Solid), polyline.Style);

            var arrowed = new PolylineDisplaySettings { Style = new LineArrowStyle(ArrowStyleOption.Circle), StrokeWeight = 7 };
            Assert.NotEqual(polyline, arrowed);
            // Both styles wrap option value 0, but LineStyle.Equals casts to LineStyle<TOption> of
            // its own option type, so a dash style never equals an arrow style.
            Assert.NotEqual<IStyle>(new LineDashStyle(0), new LineArrowStyle(0));
            polyline.CopyFrom(arrowed);
            Assert.Equal(arrowed, polyline);
            // CopyFrom leaves the target with a Style equal to the source's but not the same
            // object.
            Assert.NotSame(arrowed.Style, polyline.Style);
        }

        [Fact]
        public void PolygonSettingsFallBackAndCopy()
        {
            // Opacity -1 falls back to 1.0, weight 101 to 4, and fill opacity 2 to 0.8.
            var polygon = new PolygonDisplaySettings { StrokeOpacity = -1, StrokeWeight = 101, FillOpacity = 2 };
            Assert.Equal(1.0, polygon.StrokeOpacity);
            Assert.Equal(4, polygon.StrokeWeight);
            Assert.Equal(0.8, polygon.FillOpacity);
            var other = new PolygonDisplaySettings { FillColor = Color.Blue, FillOpacity = 0.3 };
            Assert.NotEqual(polygon, other);
            polygon.CopyFrom(other);
            Assert.Equal(other, polygon);
        }

        [Fact]
        public void IconSettingsCopyAndCompareByPath()
        {
            var icon = new IconDisplaySettings();
            Assert.Equal("", icon.IconImagePath);
            icon.CopyFrom(new IconDisplaySettings { IconImagePath = "pin.png" });
            Assert.Equal(new IconDisplaySettings { IconImagePath = "pin.png" }, icon);
            // Copying from polygon settings leaves the icon path as it was.
            icon.CopyFrom(new PolygonDisplaySettings());
            Assert.Equal("pin.png", icon.IconImagePath);
        }

        [Fact]
        public void MarkerSettingsIndexerCopiesIntoThePinsOwnSettings()
        {
            var markers = new MarkerDisplaySettings();
            var charPin = markers[MarkerTypeOption.CharPin];
            Assert.Equal(Color.Red, charPin.FillColor);
            Assert.IsType<CharPinDisplaySettings>(charPin);

            // The indexer's setter copies values into the pin's existing settings instead of
            // storing the new object; fill opacity 7 falls back to 1.0.
            markers[MarkerTypeOption.CharPin] = new DotPinDisplaySettings { FillColor = Color.Green, FillOpacity = 7 };
            Assert.Same(charPin, markers[MarkerTypeOption.CharPin]);
            Assert.Equal(Color.Green, charPin.FillColor);
            Assert.Equal(1.0, charPin.FillOpacity);
            // Dot pin and text pin settings with their defaults don't compare equal.
            Assert.NotEqual<DynamicMarkerDisplaySettings>(new DotPinDisplaySettings(), new TextPinDisplaySettings());

            var copy = new MarkerDisplaySettings();
            Assert.NotEqual(markers, copy);
            copy.CopyFrom(markers);
            Assert.Equal(markers, copy);
        }

        [Fact]
        public void HeatmapSettingsFallBackCopyAndCompareByGradient()
        {
            // Opacity 3 falls back to 0.6 and radius 0 to 10; the gradient starts empty.
            var heatmap = new HeatmapDisplaySettings { Opacity = 3, Radius = 0 };
            Assert.Empty(heatmap.Gradient);
            Assert.Equal(0.6, heatmap.Opacity);
            Assert.Equal(10, heatmap.Radius);

            var other = new HeatmapDisplaySettings { Radius = 30 };
            other.Gradient.Add(new Rgba(Color.FromArgb(0, 0, 255, 255)));
            Assert.NotEqual(heatmap, other);
            heatmap.CopyFrom(other);
            Assert.Equal(other, heatmap);
            // Rgba prints alpha last: FromArgb(0, 0, 255, 255) has alpha 0, so the text is rgba(0,
            // 255, 255, 0).
            Assert.Equal("rgba(0, 255, 255, 0)", heatmap.Gradient[0].ToString());
            // Copying settings from themselves leaves exactly one gradient entry, neither cleared
            // nor doubled.
            heatmap.CopyFrom(heatmap);
            Assert.Single(heatmap.Gradient);
        }

        [Fact]
        public void MarkersCompareTheirTextsWithoutCase()
        {
            var marker = new Features.Marker(Features.MarkerTypeOptions.Text, 1, 2, "Fort", "Old fort");
            // Both texts compare without case, so "Fort" equals "FORT", but a different word still
            // makes the markers unequal.
            Assert.Equal(marker, new Features.Marker(Features.MarkerTypeOptions.Text, 1, 2, "FORT", "old FORT"));
            Assert.NotEqual(marker, new Features.Marker(Features.MarkerTypeOptions.Text, 1, 2, "Fort", "New fort"));
        }

        [Fact]
        public void NoInternetExceptionSaysSo()
        {
            Assert.Equal("Internet is not available", new Exceptions.NoInternetException().Message);
        }
    }
}
