// Stand-in for SkiaSharp.Views.Maui.Controls (package not served): UseSkiaSharp registers nothing,
// as no platform view runs here.
using Microsoft.Maui.Hosting;

namespace SkiaSharp.Views.Maui.Controls.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseSkiaSharp(this MauiAppBuilder builder) => builder;
    }
}
