/*
 * Lists the diabetes types and pairs each with a localized label in array order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FENLAZO.StaticValues
{
    public class DiabetesTypeList
    {
        public static string[] DiabetesTypes = new string[]
        {
            "Type 1","Type 2","LADA","Gestational"

        };
        public static List<Models.KeyValueModel> DiabetesTypesKVs()
        {
            List<Models.KeyValueModel> typeKVs = [];
            foreach (var s in DiabetesTypes)
            {
                // The type string itself is the resource key, so "Type 1" is looked up as-is, and
                // the code falls back to it when no translation exists.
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
}
