/// <summary>
/// Extends IRestartRequirement with a setter for the running state.
/// </summary>
internal interface IConfigurable : IRestartRequirement
{
    void SetRunning(bool running);
}
