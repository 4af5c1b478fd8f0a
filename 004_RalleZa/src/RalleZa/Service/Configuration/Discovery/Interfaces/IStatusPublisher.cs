using System;

namespace RalleZa.Service.Configuration.Discovery.Interfaces
{
    public interface IStatusPublisher : IDisposable
    {
        void RegisterStatusRequester(IDiscoveryStatusRequester requester);

        void UnregisterStatusRequester(IDiscoveryStatusRequester requester);

        /// <summary>Asks for the status to be sent; requests closer together than the publisher's interval are sent once.</summary>
        void RequestStatusUpdate();
    }
}
