/// <summary>
/// Gets and sets one stored boolean flag.
/// </summary>
internal interface IFlagStore
{
    bool GetFlag();

    void SetFlag(bool value);
}
