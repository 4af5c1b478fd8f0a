// Stand-in for the client side of a remote Exchange management shell session: the real one is a
// PowerShell runspace over WS-Management, which nothing can host here. It posts each cmdlet with
// its parameters as JSON to the shell endpoint (exchange_shell_stub.py beside this file serves it
// on 127.0.0.1) with Basic authentication, and hands back the objects it answers as property bags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Web.Script.Serialization;

namespace ExchangeShell
{
    public sealed class RemoteShell
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        private readonly Uri connectionUri;
        private readonly string authorization;

        public RemoteShell(Uri connectionUri, string userName, SecureString password)
        {
            this.connectionUri = connectionUri;
            string login = (userName ?? string.Empty) + ":" + Unsecure(password);
            authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login));
        }

        /// <summary>Runs one cmdlet and returns the objects it wrote, property names ignoring case.</summary>
        public List<Dictionary<string, object>> Invoke(string command, IDictionary<string, object> parameters)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(connectionUri);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Timeout = 30000;
            request.Headers[HttpRequestHeader.Authorization] = authorization;
            byte[] body = Encoding.UTF8.GetBytes(Json.Serialize(new Dictionary<string, object> { { "command", command }, { "parameters", parameters } }));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    List<Dictionary<string, object>> objects = new List<Dictionary<string, object>>();
                    foreach (object item in (IEnumerable)Json.DeserializeObject(Read(response)))
                    {
                        objects.Add(new Dictionary<string, object>((IDictionary<string, object>)item, StringComparer.OrdinalIgnoreCase));
                    }
                    return objects;
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse failed)
            {
                using (failed)
                {
                    if (failed.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        throw new UnauthorizedAccessException("Connecting to remote server " + connectionUri.Host + " failed: Access is denied.", ex);
                    }
                    IDictionary<string, object> error = Json.DeserializeObject(Read(failed)) as IDictionary<string, object>;
                    throw new InvalidOperationException(error != null ? Convert.ToString(error["error"]) : ex.Message, ex);
                }
            }
        }

        private static string Read(WebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static string Unsecure(SecureString value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }
}
