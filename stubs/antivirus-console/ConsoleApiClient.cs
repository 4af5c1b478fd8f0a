// Stand-in for the client side of the antivirus management console's API: the real API speaks the
// console server's own protocol, which nothing can host here. It posts each call with its
// parameters as JSON to the console server (antivirus_console_stub.py beside this file serves it
// on 127.0.0.1) with the account's login, saying whether it is a Windows account, and hands back
// the objects it answers as property bags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace AntivirusConsole
{
    public sealed class ConsoleApiClient
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        private readonly Uri connectionUri;
        private readonly string authorization;
        private readonly bool windowsAccount;

        public ConsoleApiClient(Uri serverUri, string userName, string password, bool windowsAccount)
        {
            connectionUri = serverUri;
            authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
            this.windowsAccount = windowsAccount;
        }

        /// <summary>Makes one call and returns the objects it answers, property names ignoring case.</summary>
        public List<Dictionary<string, object>> Call(string operation, IDictionary<string, object> parameters)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(connectionUri);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Timeout = 30000;
            request.Headers[HttpRequestHeader.Authorization] = authorization;
            request.Headers["X-Windows-Authentication"] = windowsAccount ? "true" : "false";
            byte[] body = Encoding.UTF8.GetBytes(Json.Serialize(new Dictionary<string, object> { { "operation", operation }, { "parameters", parameters } }));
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
                        throw new UnauthorizedAccessException("The server " + connectionUri.Host + " refused the login.", ex);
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
    }
}
