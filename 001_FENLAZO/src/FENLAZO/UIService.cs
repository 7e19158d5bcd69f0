namespace FENLAZO;

/// <summary>
/// The app's window and the page it shows, for view models that open alerts, popups and pages.
/// </summary>
public static class UIService
{
    public static Window MainWindow => Application.Current?.Windows.FirstOrDefault();

    public static Page MainPage => MainWindow?.Page;
}
