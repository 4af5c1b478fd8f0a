// Stand-in for the client side of SQL Server's administration and query interfaces (TDS through
// SqlClient, and SMO), which nothing here can serve: it posts each call with its parameters as
// JSON to the SQL Server stand-in (sql_server_stub.py beside this file serves it on 127.0.0.1),
// reaching it at the data source of a SQL Server connection string, host[\instance][,port] (port
// 1433 when none is given), signing in with the SQL login of the connection string or with the
// caller's Windows account, and hands back the objects it answers as property bags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace SqlServerManagement
{
    public sealed class SqlServerClient
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        private readonly Uri serverUri;
        private readonly string instance;
        private readonly string authorization;
        private readonly int timeout;

        public SqlServerClient(string connectionString)
        {
            var builder = new SqlConnectionStringBuilder(connectionString);
            string host = builder.DataSource;
            int port = 1433;
            int comma = host.IndexOf(',');
            if (comma >= 0)
            {
                string[] rest = host.Substring(comma + 1).Split('\\');
                port = int.Parse(rest[0].Trim());
                host = host.Substring(0, comma) + (rest.Length > 1 ? "\\" + rest[1] : string.Empty);
            }
            int slash = host.IndexOf('\\');
            if (slash >= 0)
            {
                instance = host.Substring(slash + 1);
                host = host.Substring(0, slash);
            }
            serverUri = new UriBuilder(Uri.UriSchemeHttp, host == "." || host.Equals("(local)", StringComparison.OrdinalIgnoreCase) ? "127.0.0.1" : host, port).Uri;
            if (!builder.IntegratedSecurity)
            {
                authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(builder.UserID + ":" + builder.Password));
            }
            timeout = builder.ConnectTimeout * 1000 + 30000;
        }

        /// <summary>Makes one call and returns the objects it answers, property names ignoring case.</summary>
        public List<Dictionary<string, object>> Call(string operation, IDictionary<string, object> parameters)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serverUri);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Timeout = timeout;
            request.Headers["X-Instance"] = instance ?? string.Empty;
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
                        throw new UnauthorizedAccessException("Login failed for the server " + serverUri.Host + ".", ex);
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
