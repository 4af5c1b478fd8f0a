/// <summary>
/// Carries the patch product info of executed scans as a settable array.
/// </summary>
public sealed class ScanExecutionRecord
{
	public PatchProductInfo[] ExecutedScans { get; set; }
}
