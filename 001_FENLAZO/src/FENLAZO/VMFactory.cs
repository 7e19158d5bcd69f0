/*
 * Hands out one MyDataViewModel per user id and reuses it while the app still holds it elsewhere,
 * since the cache keeps only weak references. Once an instance has been collected, a new one is
 * built in its place. A lock guards the shared cache.
 */
namespace FENLAZO;

public static class VMFactory {
    private static readonly ILogger logger = ILogger.Create(nameof(VMFactory));
    private static readonly Dictionary<int, WeakReference<MyDataViewModel>> _cache = new();
    private static readonly Lock _lock = new();

    public static void ClearCache() {
        using var _ = _lock.EnterScope();
        _cache.Clear();
    }

    public static MyDataViewModel GetMyDataViewModel(int? userId) {
        // A null id means the current user and maps to key -1, so two calls with null share one
        // instance.
        int key = userId ?? -1;
        using var _ = _lock.EnterScope();
        if (_cache.TryGetValue(key, out var wr)) {
            if (wr.TryGetTarget(out var v))
                return v;
            _cache.Remove(key);
        }
        logger.Info($"Create MyDataViewModel for user: {userId?.ToString() ?? "<self>"}");
        var vm = new MyDataViewModel(userId);
        _cache[key] = new WeakReference<MyDataViewModel>(vm);
        return vm;
    }
}
