using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using ELLEDEX.Framework.Utils.Net;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.ZenDesk
{
    /// <summary>
    /// Creates help desk tickets through the help desk's REST API (POST api/v2/tickets.json). The
    /// account is named by its subdomain, or by a whole address such as https://host/ (the
    /// manager's help desk address field).
    /// </summary>
    public sealed class ZenDeskConnection
    {
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(30);

        private readonly Uri baseUri;
        private readonly ZenDeskAuthentication authentication;
        private readonly bool useDefaultProxy;
        private readonly ProxySettings proxySettings;

        public ZenDeskConnection(string subdomain, ZenDeskAuthentication authentication, bool useDefaultProxy, ProxySettings proxySettings)
        {
            if (string.IsNullOrWhiteSpace(subdomain))
            {
                throw new ArgumentException("The help desk subdomain is empty.", nameof(subdomain));
            }
            subdomain = subdomain.Trim();
            baseUri = new Uri(subdomain.Contains("://") ? subdomain.TrimEnd('/') + "/" : "https://" + subdomain + ".zendesk.com/");
            this.authentication = authentication ?? throw new ArgumentNullException(nameof(authentication));
            this.useDefaultProxy = useDefaultProxy;
            this.proxySettings = proxySettings;
        }

        /// <summary>Creates a ticket that the requester (name and address) asks with the subject and first comment.</summary>
        public void CreateTicket(string requesterName, string requesterEmail, string subject, string comment, NotificationPriority priority)
        {
            CreateTicketSync(requesterName, requesterEmail, subject, comment, priority, null);
        }

        /// <summary>
        /// Creates the ticket and waits for the help desk's answer, at most timeout (30 seconds when
        /// null); returns the new ticket's number. A refused call throws a WebException whose message
        /// holds the help desk's answer.
        /// </summary>
        public long CreateTicketSync(string requesterName, string requesterEmail, string subject, string comment, NotificationPriority priority, TimeSpan? timeout)
        {
            var ticket = new TicketRequest
            {
                Ticket = new Ticket
                {
                    Subject = subject,
                    Comment = new Comment { Body = comment },
                    Requester = new Requester { Name = requesterName, Email = requesterEmail },
                    Priority = GetPriorityName(priority)
                }
            };
            var request = (HttpWebRequest)WebRequest.Create(new Uri(baseUri, "api/v2/tickets.json"));
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Accept = "application/json";
            request.Headers[HttpRequestHeader.Authorization] = authentication.AuthorizationHeader;
            request.Timeout = (int)(timeout ?? DefaultTimeout).TotalMilliseconds;
            request.Proxy = CreateProxy();
            using (Stream body = request.GetRequestStream())
            {
                new DataContractJsonSerializer(typeof(TicketRequest)).WriteObject(body, ticket);
            }
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream answer = response.GetResponseStream())
                {
                    return ((TicketRequest)new DataContractJsonSerializer(typeof(TicketRequest)).ReadObject(answer)).Ticket.Id;
                }
            }
            catch (WebException error) when (error.Response is HttpWebResponse refused)
            {
                using (var reader = new StreamReader(refused.GetResponseStream(), Encoding.UTF8))
                {
                    throw new WebException("The help desk refused the ticket (" + (int)refused.StatusCode + "): " + reader.ReadToEnd(), error, error.Status, refused);
                }
            }
        }

        /// <summary>The help desk's priority names: urgent, high, normal, low; none for no alert.</summary>
        private static string GetPriorityName(NotificationPriority priority)
        {
            switch (priority)
            {
                case NotificationPriority.CRITICAL:
                    return "urgent";
                case NotificationPriority.ELEVATED:
                    return "high";
                case NotificationPriority.NORMAL:
                    return "normal";
                case NotificationPriority.LOW:
                    return "low";
                default:
                    return null;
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
        private sealed class TicketRequest
        {
            [DataMember(Name = "ticket")]
            public Ticket Ticket { get; set; }
        }

        [DataContract]
        private sealed class Ticket
        {
            [DataMember(Name = "id", EmitDefaultValue = false)]
            public long Id { get; set; }

            [DataMember(Name = "subject")]
            public string Subject { get; set; }

            [DataMember(Name = "comment", EmitDefaultValue = false)]
            public Comment Comment { get; set; }

            [DataMember(Name = "requester", EmitDefaultValue = false)]
            public Requester Requester { get; set; }

            [DataMember(Name = "priority", EmitDefaultValue = false)]
            public string Priority { get; set; }
        }

        [DataContract]
        private sealed class Comment
        {
            [DataMember(Name = "body")]
            public string Body { get; set; }
        }

        [DataContract]
        private sealed class Requester
        {
            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "email")]
            public string Email { get; set; }
        }
    }
}
