using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using ELLEDEX.Framework.Utils.Net;

namespace RalleZa.Service.Configuration.PagerDuty
{
    /// <summary>
    /// Triggers incidents on an incident service through its events API: one JSON event
    /// (service_key, event_type "trigger", description) POSTed to the events address
    /// (RuntimeSettings.PagerDutyEventsAddress).
    /// </summary>
    public sealed class PagerDutyConnection
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        private readonly string serviceKey;
        private readonly bool useDefaultProxy;
        private readonly ProxySettings proxySettings;

        public PagerDutyConnection(string serviceKey, bool useDefaultProxy, ProxySettings proxySettings)
        {
            if (string.IsNullOrWhiteSpace(serviceKey))
            {
                throw new ArgumentException("The service key is empty.", nameof(serviceKey));
            }
            this.serviceKey = serviceKey;
            this.useDefaultProxy = useDefaultProxy;
            this.proxySettings = proxySettings;
        }

        /// <summary>
        /// Triggers an incident with the description; a refused event throws a WebException whose
        /// message holds the service's answer.
        /// </summary>
        public void SendEvent(string description)
        {
            var request = (HttpWebRequest)WebRequest.Create(RuntimeSettings.PagerDutyEventsAddress);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Timeout = (int)Timeout.TotalMilliseconds;
            request.Proxy = CreateProxy();
            using (Stream body = request.GetRequestStream())
            {
                new DataContractJsonSerializer(typeof(TriggerEvent)).WriteObject(body, new TriggerEvent { ServiceKey = serviceKey, EventType = "trigger", Description = description });
            }
            try
            {
                using (request.GetResponse())
                {
                }
            }
            catch (WebException error) when (error.Response is HttpWebResponse refused)
            {
                using (var reader = new StreamReader(refused.GetResponseStream(), Encoding.UTF8))
                {
                    throw new WebException("The incident service refused the event (" + (int)refused.StatusCode + "): " + reader.ReadToEnd(), error, error.Status, refused);
                }
            }
        }

        private IWebProxy CreateProxy()
        {
            if (useDefaultProxy)
            {
                return WebRequest.GetSystemWebProxy();
            }
            if (proxySettings == null || string.IsNullOrWhiteSpace(proxySettings.Server))
            {
                return null;
            }
            var proxy = new WebProxy(proxySettings.Server, proxySettings.Port);
            if (!string.IsNullOrEmpty(proxySettings.Username))
            {
                proxy.Credentials = new NetworkCredential(proxySettings.Username, proxySettings.Password);
            }
            return proxy;
        }

        [DataContract]
        private sealed class TriggerEvent
        {
            [DataMember(Name = "service_key")]
            public string ServiceKey { get; set; }

            [DataMember(Name = "event_type")]
            public string EventType { get; set; }

            [DataMember(Name = "description")]
            public string Description { get; set; }
        }
    }
}
