/*
 * Singleton that hooks the Android runtime's unhandled-exception event once. It logs each
 * exception without marking it handled, so normal crash handling still follows.
 */
using Android.Runtime;

namespace FENLAZO.Droid.Ble;

public class UnhandledException
{
    private static readonly ILogger logger = ILogger.Create(nameof(UnhandledException));
    private static UnhandledException _instance;
    private static readonly object _syncObject = new object();
    private bool IsInited;

    private UnhandledException()
    {
    }

    public static UnhandledException Instance
    {
        get
        {
            if (_instance is null)
            {
                lock (_syncObject)
                {
                    // Locking plus a second null check means concurrent first reads create only
                    // one instance.
                    _instance ??= new UnhandledException();
                }
            }

            return _instance;
        }
    }

    public void Init()
    {
        // Repeated Init calls do not attach the handler a second time.
        if (IsInited)
        {
            return;
        }

        IsInited = true;
        AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
    }

    private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
    {
        logger.Info(e.Exception.ToString());
        e.Handled = false;
    }
}
