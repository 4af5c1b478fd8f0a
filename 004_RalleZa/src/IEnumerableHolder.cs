/// <summary>
/// Exposes the underlying IValueHolder through GetStepSource.
/// </summary>
internal interface IEnumerableHolder
{
    IValueHolder GetStepSource();
}
