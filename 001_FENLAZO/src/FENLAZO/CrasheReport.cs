/*
 * Starts App Center with a per-platform app secret string, enabling its analytics and crash
 * reporting.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace FENLAZO;

public static class CrasheReport
{
    public static void Init()
    {
        AppCenter.Start("ios=<IOS_APP_SECRET>;android=<ANDROID_APP_SECRET>",
            typeof(Analytics), typeof(Crashes));
    }
}
