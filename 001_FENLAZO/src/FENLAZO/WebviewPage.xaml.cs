/*
 * Shows a titled page whose web view loads the given URL, resolving relative paths against the
 * shared base URL.
 */
namespace FENLAZO;

public partial class WebviewPage : ContentPage
{
    static readonly ILogger logger = ILogger.Create("WebviewPage");
    public WebviewPage(string url,string title)
	{
		InitializeComponent();
        this.Title = title;
        // Only http and https URLs, in any letter case, are used unchanged, and anything else is
        // treated as a relative path.
        if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) &&
    !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
           
            var u = "";
          
            // A slash is inserted only when missing, so "terms" and "/terms" both become BaseUrl +
            // "/terms".
            if (!url.StartsWith('/'))
            {
                u = "/";
            }
      
            url = MobileShared.QueryManager.BaseUrl + u + url;
        }
        logger.Debug("load page: "+ url);
        HtmlWebView.Source = new UrlWebViewSource { Url = url };
	}
}
