/*
 * Mutable single-string holder excluded from code coverage. GetValue returns null until SetValue
 * runs, and the last value set wins.
 */
using System.Diagnostics.CodeAnalysis;

[ExcludeFromCodeCoverage]
internal sealed class StringHolder
{
    private string _value;

    public StringHolder()
    {
    }

    public string GetValue()
    {
        return _value;
    }

    public void SetValue(string value)
    {
        _value = value;
    }
}
