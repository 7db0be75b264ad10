/*
 * Thin wrappers over Newtonsoft.Json with default settings; the non-generic JsonToObject returns
 * Json.NET token objects such as JObject instead of a typed object.
 */
using Newtonsoft.Json;

namespace BraveTra.Common
{
    public static class JsonConvertHelper
    {
        public static string ObjectToJson<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static string ObjectToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T JsonToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static object JsonToObject(string json)
        {
            return JsonConvert.DeserializeObject(json);
        }
    }
}
