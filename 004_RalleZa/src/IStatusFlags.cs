/// <summary>
/// Reports protected, supported and configured status as booleans.
/// </summary>
internal interface IStatusFlags
{
    bool IsProtected();

    bool IsSupported();

    bool IsConfigured();
}
