/*
 * Holds five separate nullable boolean flags, each read and written only through its own getter
 * and setter pair. Every flag starts as null, so a caller can tell a flag that was never set from
 * one set to false.
 */
using System.Diagnostics.CodeAnalysis;

[ExcludeFromCodeCoverage]
internal sealed class OptionalFlags
{
    /// <summary>
    /// Each field stays null until its setter is called, and every setter also accepts null, which
    /// clears that flag again.
    /// </summary>
    private bool? _firstFlag;
    private bool? _secondFlag;
    private bool? _thirdFlag;
    private bool? _fourthFlag;
    private bool? _fifthFlag;

    public OptionalFlags()
    {
    }

    public bool? GetFirstFlag()
    {
        return _firstFlag;
    }

    public void SetFirstFlag(bool? value)
    {
        _firstFlag = value;
    }

    public bool? GetSecondFlag()
    {
        return _secondFlag;
    }

    public void SetSecondFlag(bool? value)
    {
        _secondFlag = value;
    }

    public bool? GetThirdFlag()
    {
        return _thirdFlag;
    }

    public void SetThirdFlag(bool? value)
    {
        _thirdFlag = value;
    }

    public bool? GetFourthFlag()
    {
        return _fourthFlag;
    }

    public void SetFourthFlag(bool? value)
    {
        _fourthFlag = value;
    }

    public bool? GetFifthFlag()
    {
        return _fifthFlag;
    }

    public void SetFifthFlag(bool? value)
    {
        _fifthFlag = value;
    }
}
