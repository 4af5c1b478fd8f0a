/// <summary>
/// Mutable holder for one string, null until set.
/// </summary>
internal sealed class StringValueHolder
{
    private string _value;

    internal string GetValue()
    {
        return _value;
    }

    internal void SetValue(string value)
    {
        _value = value;
    }
}
