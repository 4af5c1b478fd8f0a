/// <summary>
/// Single-method contract for running an initialization step.
/// </summary>
internal interface IInitializer
{
    void Run();
}
