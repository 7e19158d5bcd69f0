/*
 * Sends each ILogger level to the matching Android Log call, with the tag given at construction
 * used as the Log tag for every message.
 */
using Android.Util;
using FENLAZO.Core;

namespace FENLAZO;

public class DroidLogger : ILogger
{
    private string nm;

    public DroidLogger(string tag)
    {
        this.nm = tag;
    }

    public void Debug(string message)
    {
        Log.Debug(nm, message);
    }

    public void Info(string message)
    {
        Log.Info(nm, message);
    }

    public void Warn(string message)
    {
        Log.Warn(nm, message);
    }

    public void Error(string message)
    {
        Log.Error(nm, message);
    }
}
