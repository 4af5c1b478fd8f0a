using System;

namespace RalleZa.Service.Configuration.Communication
{
    /// <summary>
    /// One connection to the management server; disposing it closes its clients.
    /// </summary>
    public interface IServerConnection : IDisposable
    {
    }
}
