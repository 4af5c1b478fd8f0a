namespace RalleZa.Service.Configuration.Management.Interfaces
{
    /// <summary>A web site of this computer's IIS.</summary>
    public interface IIISWebSite
    {
        string Name { get; }

        IISObjectState State { get; }
    }
}
