using System;
using System.Text;

namespace RalleZa.Service.Configuration.ZenDesk
{
    /// <summary>
    /// How a <see cref="ZenDeskConnection"/> signs in to the help desk: the agent's e-mail address
    /// with its password, or with an API token ("address/token" as the user name).
    /// </summary>
    public sealed class ZenDeskAuthentication
    {
        private ZenDeskAuthentication(string username, string secret)
        {
            AuthorizationHeader = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(username + ":" + secret));
        }

        /// <summary>The value of the HTTP Authorization header of each call.</summary>
        public string AuthorizationHeader { get; }

        /// <summary>Null when the user name or the password is blank.</summary>
        public static ZenDeskAuthentication GetNewBasicAuthentication(string username, string password)
        {
            return string.IsNullOrWhiteSpace(username) || string.IsNullOrEmpty(password) ? null : new ZenDeskAuthentication(username, password);
        }

        /// <summary>Null when the user name or the token is blank.</summary>
        public static ZenDeskAuthentication GetNewTokenAuthentication(string username, string token)
        {
            return string.IsNullOrWhiteSpace(username) || string.IsNullOrEmpty(token) ? null : new ZenDeskAuthentication(username + "/token", token);
        }
    }
}
