/// <summary>
/// Holds an integer exit code and an error message for an operation.
/// </summary>
public sealed class OperationResult2
{
    public int ExitCode { get; set; }
    public string ErrorMessage { get; set; }
}
