/*
 * Registers, at most once, a handler for unhandled Android runtime exceptions that writes each
 * exception to the shared app log and leaves it unhandled.
 */
using Android.Runtime;
using System;

namespace FENLAZO.Droid.Ble
{
    public class UnhandledException
    {
        private static readonly string TAG = "UnhandledException";

        private static UnhandledException _instance = null;
        private static readonly object _syncObject = new object();

        private bool IsInited = false;

        private UnhandledException() { }

        public static UnhandledException Instance
        {
            get
            {
                if (_instance == null) { lock (_syncObject) { if (_instance == null) { _instance = new UnhandledException(); } } }
                return _instance;
            }
        }

        public void Init()
        {
           // Repeat calls return here so the handler is not subscribed twice and each exception is
           // logged only once.
           if (IsInited) return;

            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
            IsInited = true;
        }

        private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, Android.Runtime.RaiseThrowableEventArgs e)
        {
            App.Log.WriteLine(TAG, $"{e.Exception}");
            
            // Leaving Handled false lets the runtime continue its default handling after logging.
            e.Handled = false;
        }
    }
}
