using System;

namespace RalleZa.Addons.Webroot.Logging
{
    /// <summary>
    /// Where WebrootManager writes what it does.
    /// </summary>
    public interface ILoggingFacade
    {
        void Log(string message);

        void Log(Exception exception);
    }
}
