// Stand-in for the client side of the operations management server's SDK: the real SDK speaks the
// server's own service protocol, which nothing can host here. It posts each call with its
// parameters as JSON to the server (operations_manager_stub.py beside this file serves it on
// 127.0.0.1), logging on as DOMAIN\user or with the caller's Windows account, and hands back the
// objects it answers as property bags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Web.Script.Serialization;

namespace OperationsManager
{
    public sealed class ManagementGroupConnection
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        private readonly Uri connectionUri;
        private readonly string authorization;

        /// <summary>Connects with the caller's Windows account.</summary>
        public ManagementGroupConnection(Uri serverUri)
        {
            connectionUri = serverUri;
        }

        /// <summary>Connects with an account of a domain.</summary>
        public ManagementGroupConnection(Uri serverUri, string domain, string userName, SecureString password)
        {
            connectionUri = serverUri;
            string login = domain + "\\" + userName + ":" + Unsecure(password);
            authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login));
        }

        /// <summary>Makes one call and returns the objects it answers, property names ignoring case.</summary>
        public List<Dictionary<string, object>> Call(string operation, IDictionary<string, object> parameters)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(connectionUri);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Timeout = 30000;
            if (authorization != null)
            {
                request.Headers[HttpRequestHeader.Authorization] = authorization;
            }
            else
            {
                request.Headers["X-Windows-Authentication"] = Environment.UserDomainName + "\\" + Environment.UserName;
            }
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
