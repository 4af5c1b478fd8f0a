using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;

namespace RalleZa.Service.Configuration.Management.VMware
{
    /// <summary>
    /// The vSphere web services API (SOAP 1.1, namespace urn:vim25) of a vCenter or ESXi server:
    /// one call is a method element with its _this managed object and its arguments; the session
    /// is the cookie that Login sets. A fault is thrown as a SoapException, a server that cannot
    /// be reached as the WebException of the request.
    /// </summary>
    internal sealed class VimClient
    {
        public static readonly XNamespace Vim = "urn:vim25";
        public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly Uri url;
        private readonly bool trustRemoteCertificate;
        private readonly CookieContainer cookies = new CookieContainer();

        /// <param name="server">A host name (the API is then https://server/sdk) or the API's whole URL.</param>
        public VimClient(string server, bool trustRemoteCertificate)
        {
            url = new Uri(server.Contains("://") ? server : "https://" + server + "/sdk");
            this.trustRemoteCertificate = trustRemoteCertificate;
        }

        /// <summary>A managed object reference argument or _this.</summary>
        public static XElement Ref(string name, string type, string value)
        {
            return new XElement(Vim + name, new XAttribute("type", type), value);
        }

        /// <summary>Calls the method on the managed object and answers its returnval elements.</summary>
        public XElement[] Call(string method, string type, string value, params object[] arguments)
        {
            var envelope = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                new XElement(Soap + "Body", new XElement(Vim + method, Ref("_this", type, value), arguments)));

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "urn:vim25/6.0");
            request.CookieContainer = cookies;
            if (trustRemoteCertificate)
            {
                request.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            }

            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            XElement reply;
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    reply = Read(response);
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                reply = Read(ex.Response);
            }

            XElement content = reply.Element(Soap + "Body").Elements().First();
            if (content.Name == Soap + "Fault")
            {
                var detail = new XmlDocument().CreateElement("detail");
                detail.InnerXml = string.Concat(content.Element("detail")?.Elements().Select(element => element.ToString()) ?? new string[0]);
                throw new SoapException((string)content.Element("faultstring"), new XmlQualifiedName((string)content.Element("faultcode")), null, detail);
            }

            return content.Elements(Vim + "returnval").ToArray();
        }

        private static XElement Read(WebResponse response)
        {
            using (response)
            using (Stream stream = response.GetResponseStream())
            {
                return XElement.Load(stream);
            }
        }
    }
}
