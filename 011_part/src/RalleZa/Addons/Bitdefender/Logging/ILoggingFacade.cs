using System;

namespace RalleZa.Addons.Bitdefender.Logging
{
    /// <summary>
    /// Where BitdefenderManager writes what it does.
    /// </summary>
    public interface ILoggingFacade
    {
        void Log(string message);

        void Log(Exception exception);
    }
}
