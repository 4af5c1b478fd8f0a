/*
 * Holds three independent strings behind get and set method pairs, with no validation. Each getter
 * returns whatever its setter last stored, or null before any set.
 */
using System.Diagnostics.CodeAnalysis;

[ExcludeFromCodeCoverage]
internal sealed class TextValueHolder
{
    private string _firstText;
    private string _secondText;
    private string _thirdText;

    public string GetFirstText()
    {
        return _firstText;
    }

    public void SetFirstText(string value)
    {
        _firstText = value;
    }

    public string GetSecondText()
    {
        return _secondText;
    }

    public void SetSecondText(string value)
    {
        _secondText = value;
    }

    public string GetThirdText()
    {
        return _thirdText;
    }

    public void SetThirdText(string value)
    {
        _thirdText = value;
    }
}
