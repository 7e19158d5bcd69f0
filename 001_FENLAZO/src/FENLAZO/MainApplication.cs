/*
 * Android application entry point. OnCreate sets ILogger.LoggerType to DefaultLogger before base
 * initialization runs. CreateMauiApp builds the shared MAUI app, with custom handlers in place of
 * the default ones for Picker and DatePicker.
 */
using Android.Runtime;
using FENLAZO.Core;
using FENLAZO.Platforms.Droid;
using Microsoft.Maui.Handlers;
using DatePicker = Microsoft.Maui.Controls.DatePicker;
using Picker = Microsoft.Maui.Controls.Picker;

namespace FENLAZO;

[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(nint handle, JniHandleOwnership ownership)
        : base(handle, ownership) { }

    public override void OnCreate()
    {
        ILogger.LoggerType = typeof(DefaultLogger);
        base.OnCreate();
    }

    protected override MauiApp CreateMauiApp()=> MauiProgram.CreateMauiApp().ConfigureMauiHandlers(handlers =>
        {
            handlers.AddHandler<Picker, CustomPickerHandler>();
            handlers.AddHandler<DatePicker, CustomDatePickerHandler>();
        })
        .Build();
}
