/// <summary>
/// Exposes a single parameterless Reset operation.
/// </summary>
internal interface IRefreshable
{
    void Reset();
}
