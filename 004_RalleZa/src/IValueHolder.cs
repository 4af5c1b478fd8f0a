/// <summary>
/// Enumerator-style contract: advance, read the current object, and reset.
/// </summary>
internal interface IValueHolder
{
    bool MoveNext();

    object GetCurrent();

    void Reset();
}
