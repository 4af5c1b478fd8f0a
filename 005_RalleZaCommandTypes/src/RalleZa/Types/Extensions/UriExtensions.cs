using System;

namespace RalleZa.Types.Extensions
{
    public static class UriExtensions
    {
        /// <summary>
        /// The same address on another port.
        /// </summary>
        public static Uri SetPort(this Uri uri, int port)
        {
            UriBuilder builder = new UriBuilder(uri);
            builder.Port = port;
            return builder.Uri;
        }
    }
}
