using System;
using System.Text;
using Newtonsoft.Json.Linq;

namespace RalleZa.Types.RemoteControl
{
    /// <summary>
    /// The user named in the token a remote control client presents. The token's payload is read
    /// without checking its signature (the session itself was authorised by the server); a token
    /// that cannot be read leaves both values empty.
    /// </summary>
    public class RDClientInformationJWT
    {
        public RDClientInformationJWT(string token)
        {
            JObject payload = ReadPayload(token);
            if (payload == null)
            {
                return;
            }

            JToken userId = payload.GetValue("UserId", StringComparison.OrdinalIgnoreCase);
            if (userId != null && long.TryParse(userId.ToString(), out long id))
            {
                UserId = id;
            }

            UserName = payload.GetValue("UserName", StringComparison.OrdinalIgnoreCase)?.ToString();
        }

        public long? UserId { get; }

        public string UserName { get; }

        private static JObject ReadPayload(string token)
        {
            string[] parts = token?.Split('.');
            if (parts == null || parts.Length < 2)
            {
                return null;
            }

            try
            {
                string payload = parts[1].Replace('-', '+').Replace('_', '/');
                payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
                return JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
