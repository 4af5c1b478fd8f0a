/// <summary>
/// Typed variant of IEnumerableHolder that hands out an IStepEnumerator of T.
/// </summary>
internal interface IEnumerableSource<T> : IEnumerableHolder
{
    IStepEnumerator<T> GetEnumerator();
}
