/// <summary>
/// How confirming a session's connection ended.
/// </summary>
public enum ConnectOutcome
{
    Succeeded,
    Failed,
}
