using RalleZa.Types;

namespace RalleZa.Service.Configuration.Networking
{
    /// <summary>A device that takes the server's commands addressed to its identifier.</summary>
    public interface ISupportCommandRequests
    {
        void HandleRequest(Request request);
    }
}
