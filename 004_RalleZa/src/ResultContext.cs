/// <summary>
/// Immutable holder for a connection target with an optional label and enabled flag, which default
/// to an empty string and false; the getters return the stored values.
/// </summary>
public sealed class ResultContext
{
    readonly ConnectionTarget target;
    readonly string label;
    readonly bool enabled;

    public ResultContext(ConnectionTarget target, string label = "", bool enabled = false)
    {
        this.target = target;
        this.label = label;
        this.enabled = enabled;
    }

    public ConnectionTarget GetTarget()
    {
        return target;
    }

    public string GetLabel()
    {
        return label;
    }

    public bool IsEnabled()
    {
        return enabled;
    }
}
