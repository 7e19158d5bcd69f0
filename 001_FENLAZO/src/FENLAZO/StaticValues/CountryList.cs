/*
 * Lists the country choices and pairs each one with a localized label, keeping the order of the
 * array.
 */
namespace FENLAZO.StaticValues;

public class CountryList
{
    public static string[] Countrys = new []
    {
        "United States",
        "United Kingdom",
        "Rest of Europe",
        "South America",
        "Spain",
        "France",
        "Germany",
        "Italy",
        "Brazil",
        "Portugal"
    };
    public static List<Models.KeyValueModel> CountryKVs()
    {
        List<Models.KeyValueModel> typeKVs = [];
        foreach (var s in Countrys)
        {
            // The country name itself is the resource key, with no prefix, and a missing resource
            // shows the name unchanged.
            var key = I18N.AppResources.ResourceManager.GetString(s);
            if (string.IsNullOrEmpty(key))
            {
                key = s;
            }
            typeKVs.Add(new Models.KeyValueModel(s, key));

        }
        return typeKVs;
    }
}
