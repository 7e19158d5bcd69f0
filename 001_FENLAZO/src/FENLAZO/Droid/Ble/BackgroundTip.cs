/*
 * Logs an alert's title and message, then posts an overlay dialog showing them to the main thread,
 * so callers on any thread can raise it.
 */
using FENLAZO.Ble;

namespace FENLAZO.Droid.Ble;
public class BackgroundTip : IBackgroundTips
{
    static readonly ILogger logger = ILogger.Create("BackgroundTip");
    public void Alert(string title, string message)
    {
        logger.Info("BackgroundTip: "+ title + " => " +message);
        
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Create and show dialog here
            OverlayAlertDialog.Instance.ShowDialog(title, message);
        });
    }
}
