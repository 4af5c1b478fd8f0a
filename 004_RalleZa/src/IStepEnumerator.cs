/// <summary>
/// Typed step enumerator that hides IValueHolder's object-typed GetCurrent with a T-returning one.
/// </summary>
internal interface IStepEnumerator<T> : IValueHolder, IShutdownHandler
{
    new T GetCurrent();
}
