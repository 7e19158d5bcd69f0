using FENLAZO.I18N;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
#if ANDROID
using Android.App;
#endif

namespace FENLAZO;

public static class LocalizationHelper
{
    public static readonly string[] SupportedLanguages =
    [
        "en",
        "es",
        "it",
        "pt",
        "sv"
    ];

    private static readonly ILogger logger = ILogger.Create(nameof(LocalizationHelper));
    private static string? lastUseLanguage;

    public static string CurrentLanguage => lastUseLanguage ?? SupportedLanguages[0];

    public static void Initialize()
    {
        var preferredLanguages = new List<string>();
#if ANDROID
        var configurationLocales = Application.Context?.Resources?.Configuration?.Locales;
        if (configurationLocales != null)
            for (var i = 0; i < configurationLocales.Size(); i++)
                preferredLanguages.Add(configurationLocales.Get(i)?.ToLanguageTag() ?? "");
#else
        preferredLanguages.Add(CultureInfo.CurrentUICulture.Name);
#endif

        var currentLanguage = GetFirstSupportedLanguage(preferredLanguages);
        if (currentLanguage.Equals(lastUseLanguage)) return; // 重複執行

        lastUseLanguage = currentLanguage;
        logger.Info(
            $"Update current language: {currentLanguage} <- {string.Join(',', preferredLanguages)}");
        var cultureInfo = new CultureInfo(currentLanguage);
        CultureInfo.CurrentCulture = cultureInfo;
        CultureInfo.CurrentUICulture = cultureInfo;
        CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
        CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
        AppResources.Culture = cultureInfo;
    }

    private static string GetFirstSupportedLanguage(IEnumerable<string> preferredLanguages)
    {
        foreach (var preferredLanguage in preferredLanguages)
            try
            {
                var cultureInfo = new CultureInfo(preferredLanguage);

                if (SupportedLanguages.Contains(cultureInfo.Name)) return cultureInfo.Name;

                if (SupportedLanguages.Contains(cultureInfo.TwoLetterISOLanguageName))
                    return cultureInfo.TwoLetterISOLanguageName;
            }
            catch
            {
            }

        return SupportedLanguages[0];
    }
}
