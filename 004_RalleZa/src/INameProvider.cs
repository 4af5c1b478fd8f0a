/// <summary>
/// Supplies a name string through GetName.
/// </summary>
public interface INameProvider
{
    string GetName();
}
