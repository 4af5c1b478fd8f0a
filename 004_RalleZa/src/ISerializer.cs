/// <summary>
/// Converts values of any type to and from strings.
/// </summary>
public interface ISerializer
{
    string Serialize<T>(T value);

    T Deserialize<T>(string value);
}
