using Newtonsoft.Json;

/// <summary>
/// The JSON serializer of the token code (headers, payloads and claims), over Json.NET.
/// </summary>
public sealed class ConfigModel : IConfig
{
    public string Serialize(object value)
    {
        return JsonConvert.SerializeObject(value);
    }

    /// <summary>
    /// Whole numbers come back as long and true/false as bool when T is a dictionary of objects.
    /// </summary>
    public T Deserialize<T>(string json)
    {
        return JsonConvert.DeserializeObject<T>(json);
    }
}
