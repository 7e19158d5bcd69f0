// Stand-in for LiveChartsCore.SkiaSharpView.Maui (package not served): a CartesianChart that holds
// its series and axes without drawing, and UseLiveCharts.
using System.Collections.Generic;
using LiveChartsCore;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace LiveChartsCore.SkiaSharpView.Maui
{
    /// <summary>
    /// Holds series and axes as bindable properties but draws nothing, unlike the library's
    /// SkiaSharp control; the legend and margin settings are plain properties, not bindable ones.
    /// </summary>
    public class CartesianChart : ContentView
    {
        public static readonly BindableProperty SeriesProperty = BindableProperty.Create(nameof(Series), typeof(IEnumerable<ISeries>), typeof(CartesianChart));
        public static readonly BindableProperty XAxesProperty = BindableProperty.Create(nameof(XAxes), typeof(IEnumerable<ICartesianAxis>), typeof(CartesianChart));
        public static readonly BindableProperty YAxesProperty = BindableProperty.Create(nameof(YAxes), typeof(IEnumerable<ICartesianAxis>), typeof(CartesianChart));

        public IEnumerable<ISeries> Series { get => (IEnumerable<ISeries>)GetValue(SeriesProperty); set => SetValue(SeriesProperty, value); }
        public IEnumerable<ICartesianAxis> XAxes { get => (IEnumerable<ICartesianAxis>)GetValue(XAxesProperty); set => SetValue(XAxesProperty, value); }
        public IEnumerable<ICartesianAxis> YAxes { get => (IEnumerable<ICartesianAxis>)GetValue(YAxesProperty); set => SetValue(YAxesProperty, value); }
        public LegendPosition LegendPosition { get; set; }
        public double LegendTextSize { get; set; }
        public object DrawMarginFrame { get; set; }
    }
}

namespace LiveChartsCore.SkiaSharpView.Maui
{
    public static class LiveChartsExtensions
    {
        public static MauiAppBuilder UseLiveCharts(this MauiAppBuilder builder) => builder;
    }
}
