/*
 * Wraps Newtonsoft.Json so that serialization failures become empty results rather than
 * exceptions. QueryManager uses it both to build request bodies and to read replies.
 */
using MileTro.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace FENLAZO.PC.Core
{
    using MileTro.Models.Devices;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Linq;

    using System;

    public class JSonSerializer
    {
        /// <summary>
        /// This method serializes a .NET Object of any type to Json
        /// </summary>
        public string SerializeObject<T>(T obj)
        {
            // Null input and a Json.NET exception both yield an empty string, so callers cannot
            // tell the two apart.
            if (obj == null)
                return string.Empty;

            try
            {
                var json = JsonConvert.SerializeObject(obj);

                return json;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This method deserializes a valid JSon string to a specified Object.
        /// </summary>
        public T DeserializeObject<T>(string data)
        {

            try
            {
                if(string.IsNullOrEmpty(data))
                {
                    // default(T) is null for reference types but zero or false for value types, so
                    // a value-type result cannot signal missing data.
                    return default(T);
                }

                T obj = JsonConvert.DeserializeObject<T>(data);
                if (obj != null)
                    return obj;

                return default(T);

            }
            catch (Exception ex)
            {
                return default(T);
            }

        }

        public string GetValue(string key, string json)
        {
            // Unlike the methods above, this one has no catch. Invalid JSON makes JObject.Parse
            // throw, while a missing key gives null.
            JObject response = JObject.Parse(json);
            string firstPerson = (string)response[key];
            return firstPerson;
        }

    }
}
