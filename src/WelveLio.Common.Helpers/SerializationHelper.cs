using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// The JSON serializer of the files the program writes (plug-in configurations).
    /// </summary>
    public static class SerializationHelper
    {
        /// <param name="ignoreNullValues">Leave out the members that have no value.</param>
        public static JsonSerializer CreateNewJsonSerializer(Formatting formatting, bool ignoreNullValues)
        {
            JsonSerializer serializer = new JsonSerializer
            {
                Formatting = formatting,
                NullValueHandling = ignoreNullValues ? NullValueHandling.Ignore : NullValueHandling.Include,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Include
            };
            serializer.Converters.Add(new StringEnumConverter());
            return serializer;
        }
    }
}
