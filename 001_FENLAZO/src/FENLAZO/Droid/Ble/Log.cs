/*
 * Writes Bluetooth log lines to the Android system log at info level.
 */
namespace FENLAZO.Droid.Ble
{
    public class Log : FENLAZO.Ble.ILog
    {
        void FENLAZO.Ble.ILog.WriteLine(string tag, string log)
        {
            Android.Util.Log.Info(tag, log);
        }
    }
}
