/// <summary>
/// Carries a connect outcome with an optional name (default empty) and an enabled flag (default
/// false), each set once and read through getters.
/// </summary>
public sealed class ScanRequest
{
	private readonly ConnectOutcome target;

	private readonly string name;

	private readonly bool enabled;

	public ScanRequest(ConnectOutcome target, string name = "", bool enabled = false)
	{
		this.target = target;
		this.name = name;
		this.enabled = enabled;
	}

	public ConnectOutcome GetTarget()
	{
		return this.target;
	}

	public string GetName()
	{
		return this.name;
	}

	public bool IsEnabled()
	{
		return this.enabled;
	}
}
