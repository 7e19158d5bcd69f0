/*
 * Holds the fixed activity, insulin and intensity values and turns each array into key/value
 * pairs, pairing the stored value with a localized label. Array order decides list order.
 */
namespace FENLAZO.StaticValues;

public class ActivityType
{
    public const string Insulin = "Insulin";

    public const string Carbs = "Carbs";
    public const string Activity = "Activity";
}

public  class ActivityTypeList
{
    public static string[] typeData = new []
    {
        ActivityType.Insulin,
        ActivityType.Carbs,
        ActivityType.Activity
    };

    public static List<Models.KeyValueModel> ActivityTypeKVs()
    {
        List<Models.KeyValueModel> typeKVs = [];
        foreach (var s in typeData)
        {
            // The resource key is the prefix plus the value, such as "activityTypeInsulin". A
            // missing or empty resource falls back to the raw value.
            var key = I18N.AppResources.ResourceManager.GetString("activityType"+s);
            if (string.IsNullOrEmpty(key))
            {
                key = s;
            }
            // The first argument stays the untranslated value, and the second is the label.
            typeKVs.Add(new Models.KeyValueModel(s, key));

        }
        return typeKVs;
    }

    public static string [] insulinTypeData = new[]
    {
        "Rapid",
        "Long",
        "Mix",
        "NPH",
        "Other",
    };
    public static List<Models.KeyValueModel> InsulinTypeKVs() 
	{
		List<Models.KeyValueModel> typeKVs = [];
		foreach (var s in insulinTypeData)
		{
            // The keys take the form "insulinTypeRapid", and a missing translation shows "Rapid".
            var key = I18N.AppResources.ResourceManager.GetString("insulinType" + s);
            if (string.IsNullOrEmpty(key))
            {
                key = s;
            }
            typeKVs.Add(new Models.KeyValueModel(s, key));

        }
		return typeKVs;
    }
    
    public static string [] activityIntensityData = new[]
    {
        "None",
        "Light",
        "Moderate",
        "Intense"
    };
    public static List<Models.KeyValueModel> ActivityIntensityKVs() 
		{
			List<Models.KeyValueModel> typeKVs = [];
			foreach (var s in activityIntensityData)
			{
	            // The keys take the form "activityIntensityLight", and the raw value is used when
	            // no translation exists.
	            var key = I18N.AppResources.ResourceManager.GetString("activityIntensity" + s);
	            if (string.IsNullOrEmpty(key))
	            {
	                key = s;
	            }
	            typeKVs.Add(new Models.KeyValueModel(s, key));

	        }
			return typeKVs;
		}
}
