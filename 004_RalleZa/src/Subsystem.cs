/// <summary>
/// The trace sources of the agent's subsystems.
/// </summary>
internal static class Subsystem
{
    internal const string RemoteControl = "RemoteControl";
}
