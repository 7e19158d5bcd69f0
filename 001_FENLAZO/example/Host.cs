/*
 * Prepares the MAUI app to run in a plain .NET process. Host.Start works under a lock and does its
 * setup only on the first call. It picks ConsoleLogger, sets the API base URL, makes every thread
 * use an inline dispatcher, installs the Essentials services through reflection and registers
 * named font sizes. Then it builds the MauiApp and creates App with its first window, so all of
 * this is in place before either exists. StandIn builds interface proxies from name and answer
 * pairs, and MemoryPreferences keeps preferences in a dictionary.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;

namespace FENLAZO.Example;

/// <summary>
/// The host's part for a run with no MAUI platform: a dispatcher that runs work on the calling
/// thread (so bindings can change), preferences kept in memory, the app's logger, the MauiApp
/// from MauiProgram, and the App with its first window.
/// </summary>
public static class Host
{
    /// <summary>
    /// Guards the one-time start; app is also read inside the lock, so two threads calling Start at
    /// once still build only one App.
    /// </summary>
    static readonly object started = new();
    static App app;

    public static App App => app;

    public static App Start(string baseUrl)
    {
        lock (started)
        {
            // Later calls return the first App and ignore their baseUrl, so the URL given first
            // stays in force.
            if (app != null) return app;
            ILogger.LoggerType = typeof(ConsoleLogger);
            MobileShared.QueryManager.BaseUrl = baseUrl;
            DispatcherProvider.SetCurrent(new InlineDispatcherProvider());
            PlatformStandIns.Install();
            DependencyService.RegisterSingleton<Microsoft.Maui.Controls.Internals.IFontNamedSizeService>(new NamedSizes());
            var mauiApp = MauiProgram.CreateMauiApp().Build();
            app = new App();
            // App.CreateWindow is protected, so it is reached through the IApplication interface,
            // with a MauiContext over the built app's services.
            var window = ((IApplication)app).CreateWindow(new ActivationState(new MauiContext(mauiApp.Services)));
            return app;
        }
    }
}

public class ConsoleLogger(string tag) : ILogger
{
    /// <summary>
    /// Static, so setting it silences every ConsoleLogger at once; when true, Write prints nothing.
    /// </summary>
    public static bool Quiet { get; set; }
    public void Debug(string message) => Write("D", message);
    public void Info(string message) => Write("I", message);
    public void Warn(string message) => Write("W", message);
    public void Error(string message) => Write("E", message);
    /// <summary>
    /// Example: Info("Connected") on a logger tagged "BleConnection" prints "[I] BleConnection:
    /// Connected".
    /// </summary>
    void Write(string level, string message)
    {
        if (!Quiet) Console.WriteLine($"[{level}] {tag}: {message}");
    }
}

/// <summary>Runs dispatched work at once on the calling thread; timers run on the thread pool.</summary>
public class InlineDispatcherProvider : IDispatcherProvider
{
    /// <summary>
    /// One instance is shared by all threads, so GetForCurrentThread gives the same dispatcher
    /// everywhere.
    /// </summary>
    static readonly InlineDispatcher dispatcher = new();
    public IDispatcher GetForCurrentThread() => dispatcher;
}

public class InlineDispatcher : IDispatcher
{
    /// <summary>
    /// Callers that check this run their work directly instead of dispatching it.
    /// </summary>
    public bool IsDispatchRequired => false;

    /// <summary>
    /// Runs the action synchronously on the caller's thread, so its exceptions reach the caller; it
    /// always reports the work as accepted.
    /// </summary>
    public bool Dispatch(Action action)
    {
        action();
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        // Unlike Dispatch, the action runs on a thread-pool thread after the delay, and an
        // exception it throws stays in the discarded continuation task.
        _ = Task.Delay(delay).ContinueWith(_ => action());
        return true;
    }

    public IDispatcherTimer CreateTimer() => new Timer();

    class Timer : IDispatcherTimer
    {
        System.Threading.Timer timer;
        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;
        /// <summary>
        /// A second Start while running does nothing, because of ??=. The first Tick comes after
        /// Interval, on a thread-pool thread. Example: Interval 1 s with IsRepeating false gives
        /// the period InfiniteTimeSpan, one Tick at 1 s, then Stop. Interval and IsRepeating are
        /// read only here, so changes take effect on the next Start.
        /// </summary>
        public void Start() => timer ??= new System.Threading.Timer(_ => { Tick?.Invoke(this, EventArgs.Empty); if (!IsRepeating) Stop(); }, null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        /// <summary>
        /// Disposing and clearing the field makes IsRunning false and lets a later Start create a
        /// fresh timer.
        /// </summary>
        public void Stop() { timer?.Dispose(); timer = null; }
    }
}

/// <summary>
/// The platform services MAUI's Essentials leave unimplemented on plain net10.0, installed through
/// their internal setters: preferences in memory, app and device facts, a temporary cache folder,
/// the calling thread as main thread, a phone-sized display, and a share sheet that records.
/// </summary>
public static class PlatformStandIns
{
    /// <summary>The files handed to the share sheet.</summary>
    public static List<string> SharedFiles { get; } = new();

    /// <summary>
    /// Each line replaces one Essentials service through Set, calling that type's static setter by
    /// name with the object to use.
    /// </summary>
    public static void Install()
    {
        Set(typeof(Preferences), "SetDefault", new MemoryPreferences());
        Set(typeof(Microsoft.Maui.ApplicationModel.AppInfo), "SetCurrent", StandIn.Create<Microsoft.Maui.ApplicationModel.IAppInfo>(
            ("VersionString", _ => "1.0"), ("BuildString", _ => "1"), ("Name", _ => "FENLAZO"), ("PackageName", _ => "com.example.fenlazo")));
        Set(typeof(Microsoft.Maui.Devices.DeviceInfo), "SetCurrent", StandIn.Create<Microsoft.Maui.Devices.IDeviceInfo>(
            ("Platform", _ => Microsoft.Maui.Devices.DevicePlatform.Create("Example")), ("VersionString", _ => "1.0"), ("Model", _ => "example")));
        // Cache and app data share one temp folder, which is created before FileSystem reports it,
        // so callers get a folder that exists.
        string cache = Path.Combine(Path.GetTempPath(), "fenlazo-example");
        Directory.CreateDirectory(cache);
        Set(typeof(FileSystem), "SetCurrent", StandIn.Create<IFileSystem>(("CacheDirectory", _ => cache), ("AppDataDirectory", _ => cache)));
        // The first delegate reports every thread as the main thread, and the second runs the
        // given action at once.
        Set(typeof(Microsoft.Maui.ApplicationModel.MainThread), "SetCustomImplementation", (Func<bool>)(() => true), (Action<Action>)(a => a()));
        Set(typeof(Microsoft.Maui.Devices.DeviceDisplay), "SetCurrent", StandIn.Create<Microsoft.Maui.Devices.IDeviceDisplay>(
            ("MainDisplayInfo", _ => new Microsoft.Maui.Devices.DisplayInfo(1080, 1920, 3, Microsoft.Maui.Devices.DisplayOrientation.Portrait, Microsoft.Maui.Devices.DisplayRotation.Rotation0))));
        // RequestAsync records the file path only for a ShareFileRequest; any other request just
        // completes.
        Set(typeof(Microsoft.Maui.ApplicationModel.DataTransfer.Share), "SetDefault", StandIn.Create<Microsoft.Maui.ApplicationModel.DataTransfer.IShare>(
            ("RequestAsync", a => { if (a[0] is Microsoft.Maui.ApplicationModel.DataTransfer.ShareFileRequest r) SharedFiles.Add(r.File.FullPath); return Task.CompletedTask; })));
    }

    static void Set(Type type, string method, params object[] args)
    {
        // Looks the method up as public or non-public static; a name with no match leaves null,
        // and the call then throws.
        type.GetMethod(method, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)!.Invoke(null, args);
    }
}

/// <summary>An interface stand-in: the named members answer, the others give empty values.</summary>
public class StandIn : System.Reflection.DispatchProxy
{
    /// <summary>
    /// Keys are member names; property getters are stored under the property name without "get_".
    /// </summary>
    Dictionary<string, Func<object[], object>> members;

    /// <summary>
    /// ToDictionary throws if the same name is given twice.
    /// </summary>
    public static T Create<T>(params (string name, Func<object[], object> answer)[] members)
    {
        var proxy = Create<T, StandIn>();
        ((StandIn)(object)proxy).members = members.ToDictionary(m => m.name, m => m.answer);
        return proxy;
    }

    protected override object Invoke(System.Reflection.MethodInfo method, object[] args)
    {
        // Only the "get_" prefix is stripped, so setters and other accessors keep their full names
        // such as "set_Name".
        string name = method.Name.StartsWith("get_") ? method.Name[4..] : method.Name;
        // The answer gets the raw call arguments; Share's RequestAsync reads the request from
        // a[0].
        if (members.TryGetValue(name, out var answer)) return answer(args);
        var type = method.ReturnType;
        if (type == typeof(void)) return null;
        if (type == typeof(Task)) return Task.CompletedTask;
        if (type == typeof(string)) return string.Empty;
        // Task<T> gets a completed task holding default(T), built by calling Task.FromResult
        // through reflection; for example, Task<bool> completes with false and Task<string> with
        // null.
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var result = type.GenericTypeArguments[0];
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(result).Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
        }
        // Other value types get their default, such as 0 or false, and reference types get null.
        return type.IsValueType ? Activator.CreateInstance(type) : null;
    }
}

/// <summary>Named font sizes ("Default", "Small", ...) as a phone gives them.</summary>
public class NamedSizes : Microsoft.Maui.Controls.Internals.IFontNamedSizeService
{
    /// <summary>
    /// Default, Medium and any other size not named here fall through to 14.
    /// </summary>
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10, NamedSize.Small => 12, NamedSize.Large => 22, NamedSize.Title => 24, _ => 14
    };
}

/// <summary>Preferences kept in memory (the platform store does not exist here).</summary>
public class MemoryPreferences : IPreferences
{
    /// <summary>
    /// sharedName is ignored by every member, so all shared names use this one dictionary.
    /// </summary>
    readonly Dictionary<string, object> values = new();

    public bool ContainsKey(string key, string sharedName = null) => values.ContainsKey(key);
    public void Remove(string key, string sharedName = null) => values.Remove(key);
    public void Clear(string sharedName = null) => values.Clear();
    public void Set<T>(string key, T value, string sharedName = null) => values[key] = value;
    /// <summary>
    /// A missing key or a stored value of another type gives defaultValue. Example: after Set("a",
    /// 1), Get&lt;long&gt;("a", 5) returns 5, because a boxed int is not a long.
    /// </summary>
    public T Get<T>(string key, T defaultValue, string sharedName = null) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
}
