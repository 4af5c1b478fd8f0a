/// <summary>
/// Sets an enabled flag and exposes a separate parameterless Refresh call.
/// </summary>
public interface IBoolSetter
{
    void SetEnabled(bool enabled);

    void Refresh();
}
