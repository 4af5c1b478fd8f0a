/// <summary>
/// Carries a process exit code and an error message as settable properties.
/// </summary>
public sealed class ProcessResult
{
    public int ExitCode { get; set; }

    public string ErrorMessage { get; set; }
}
