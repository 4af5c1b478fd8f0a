/*
 * Converts objects to and from JSON text with DataContractJsonSerializer, using UTF-8 for the
 * bytes in between. Each call creates its own serializer and memory stream, and disposes the
 * stream in a finally block even when serialization throws.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

public sealed class JsonHelper
{
    public static string SerializeToJson<T>(T value)
    {
        MemoryStream stream = new MemoryStream();
        try
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            serializer.WriteObject(stream, value);
            byte[] json = stream.ToArray();
            return Encoding.UTF8.GetString(json, 0, json.Length);
        }
        finally
        {
            stream.Dispose();
        }
    }

    public static T DeserializeFromJson<T>(string value)
    {
        MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(value));
        try
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            var obj = (T)serializer.ReadObject(stream);
            return obj;
        }
        finally
        {
            stream.Dispose();
        }
    }
}
