/// <summary>
/// Unit of work run through a parameterless Execute call.
/// </summary>
internal interface IProcessor
{
    void Execute();
}
