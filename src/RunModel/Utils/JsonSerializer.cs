/*
 * A thin wrapper over Newtonsoft.Json that writes indented JSON and reads it back as T.
 */
using Newtonsoft.Json;

namespace Utils
{
    public class JsonSerializer
    {
        public string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value, Formatting.Indented);
        }

        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
