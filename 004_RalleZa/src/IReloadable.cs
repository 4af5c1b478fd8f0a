/// <summary>
/// Contract for objects that can be reloaded on demand.
/// </summary>
public interface IReloadable
{
    void Reload();
}
