// Stand-in for Prime31's Json helper, which no registry serves: the two members that src/ calls,
// handing the work to Newtonsoft.Json.
using Newtonsoft.Json;

namespace Prime31
{
    public static class Json
    {
        public static string jsonEncode(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T decode<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
