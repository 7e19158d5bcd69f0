namespace MileTro.Core
{
    using Newtonsoft.Json;

    /// <summary>
    /// Extensions for the <see cref="SerializableAttributesDictionary"/> type.
    /// </summary>
    public static class SerializableAttributesDictionaryExtensions
    {
        /// <summary>
        /// Serializes the <see cref="SerializableAttributesDictionary"/> in the form of a Linq-esque JSON string.
        /// </summary>
        /// <param name="dictionary">The dictionary instance to convert.</param>
        /// <returns>The equivalent JSON string.</returns>
        public static string SerializeAttributesDictionary(this SerializableAttributesDictionary dictionary)
        {
            return JsonConvert.SerializeObject(dictionary, Formatting.None);
        }

        /// <summary>
        /// Deserialized a JSON string into a <see cref="SerializableAttributesDictionary"/> instance.
        /// </summary>
        /// <param name="jsonSource">The JSON source to convert.</param>
        /// <returns>The equivalent dictionary object.</returns>
        public static SerializableAttributesDictionary DeserializeAttributesDictionary(this string jsonSource)
        {
            return JsonConvert.DeserializeObject<SerializableAttributesDictionary>(jsonSource);
        }
    }
}
