using System;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The versions the server offers could not be had, so a module's installed version cannot be
    /// compared with them.
    /// </summary>
    public class ServerModuleVersionsNotAvailableException : Exception
    {
        public ServerModuleVersionsNotAvailableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
