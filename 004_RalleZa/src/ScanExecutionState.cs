/// <summary>
/// Carries the set of scan records that have been executed.
/// </summary>
public sealed class ScanExecutionState
{
    public ScanRecord[] ExecutedScans { get; set; }
}
