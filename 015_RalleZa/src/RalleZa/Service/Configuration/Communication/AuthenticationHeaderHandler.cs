using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace RalleZa.Service.Configuration.Communication
{
    /// <summary>
    /// Sends the agent's or the manager's token with each call to the server, as an HTTP
    /// Authorization header with the Bearer scheme. The token is asked for at every call, so a
    /// token replaced later is sent by a client that is already open; with no token, no header
    /// is added.
    /// </summary>
    public class AuthenticationHeaderHandler : IClientMessageInspector
    {
        private readonly Func<string> getToken;

        public AuthenticationHeaderHandler(Func<string> getToken)
        {
            this.getToken = getToken;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            string token = getToken();
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }
            if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out object property))
            {
                property = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, property);
            }
            ((HttpRequestMessageProperty)property).Headers["Authorization"] = "Bearer " + token;
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
