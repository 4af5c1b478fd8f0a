/// <summary>
/// Reads and writes a single boolean enabled state.
/// </summary>
internal interface IBooleanFlag
{
    bool IsEnabled();

    void SetEnabled(bool enabled);
}
