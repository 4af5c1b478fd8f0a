using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace RalleZa.Service.Configuration.Management.XenServer
{
    /// <summary>
    /// XML-RPC over HTTP, as the XenServer management API speaks it: strings and booleans are sent;
    /// strings, numbers, booleans, times, arrays (object[]) and structs (Hashtable) are read back;
    /// a fault is thrown.
    /// </summary>
    internal static class XmlRpc
    {
        public static object Call(Uri url, string method, params object[] arguments)
        {
            var call = new XElement("methodCall",
                new XElement("methodName", method),
                new XElement("params", arguments.Select(argument => new XElement("param", Write(argument)))));

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            byte[] body = Encoding.UTF8.GetBytes(call.ToString(SaveOptions.DisableFormatting));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            XElement reply;
            using (var response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                reply = XElement.Load(stream);
            }

            XElement fault = reply.Element("fault");
            if (fault != null)
            {
                var details = (Hashtable)Read(fault.Element("value"));
                throw new InvalidOperationException(Convert.ToString(details["faultString"]));
            }

            return Read(reply.Element("params").Element("param").Element("value"));
        }

        private static XElement Write(object value)
        {
            XElement content;
            switch (value)
            {
                case string text:
                    content = new XElement("string", text);
                    break;
                case bool flag:
                    content = new XElement("boolean", flag ? "1" : "0");
                    break;
                default:
                    throw new ArgumentException("Cannot send a " + value.GetType().Name, nameof(value));
            }

            return new XElement("value", content);
        }

        private static object Read(XElement value)
        {
            XElement content = value.Elements().FirstOrDefault();
            if (content == null)
            {
                return value.Value;
            }

            switch (content.Name.LocalName)
            {
                case "string":
                    return content.Value;
                case "int":
                case "i4":
                case "i8":
                    return long.Parse(content.Value, CultureInfo.InvariantCulture);
                case "boolean":
                    return content.Value.Trim() == "1";
                case "double":
                    return double.Parse(content.Value, CultureInfo.InvariantCulture);
                case "dateTime.iso8601":
                    return DateTime.ParseExact(content.Value.Trim(), new[] { "yyyyMMdd'T'HH:mm:ss'Z'", "yyyyMMdd'T'HH:mm:ss" },
                        CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                case "nil":
                    return null;
                case "array":
                    return content.Element("data").Elements("value").Select(Read).ToArray();
                case "struct":
                    var members = new Hashtable();
                    foreach (XElement member in content.Elements("member"))
                    {
                        members[member.Element("name").Value] = Read(member.Element("value"));
                    }

                    return members;
                default:
                    throw new XmlException("Unknown XML-RPC value " + content.Name.LocalName);
            }
        }
    }
}
