/// <summary>
/// Reads and deletes string settings by name, while SetValue takes only a value.
/// </summary>
public interface ISettingsStore
{
    void SetValue(string value);

    void DeleteValue(string name);

    string GetValue(string name);
}
