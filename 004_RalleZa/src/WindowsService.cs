/// <summary>A Windows service, by its service name.</summary>
public sealed class WindowsService
{
    public WindowsService(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
