/*
 * Configures the MAUI app: it registers App, two OpenSans fonts under alias names, and the
 * SkiaSharp, LiveCharts and Community Toolkit integrations. It then initializes localization and
 * the query manager with the app version and platform.
 */
using FENLAZO.Core;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Core;
using LiveChartsCore.SkiaSharpView.Maui;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Handlers;
using SkiaSharp.Views.Maui.Controls.Hosting;

namespace FENLAZO;

public static class MauiProgram
{
    public static MauiAppBuilder CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder()
            .UseMauiApp<App>()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            })
            .UseSkiaSharp()
            .UseLiveCharts()
            .UseMauiCommunityToolkit();

        LocalizationHelper.Initialize();
        MobileShared.QueryManager.Init($@"v{AppInfo.VersionString}({AppInfo.BuildString})", $@"{DeviceInfo.Platform}");
        // Returned unbuilt so MainApplication can add its handlers before calling Build.
        return builder;
    }
}
