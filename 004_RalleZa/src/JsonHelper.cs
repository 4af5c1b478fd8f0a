/*
 * Implements the serializer interface by passing values straight to Newtonsoft.Json with its
 * default settings.
 */
using Newtonsoft.Json;

public sealed class JsonHelper : ISerializer {
    public string Serialize<T>(T obj) {
        return JsonConvert.SerializeObject(obj);
    }

    public T Deserialize<T>(string json) {
        return JsonConvert.DeserializeObject<T>(json);
    }
}
