using System;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.SystemHandlers
{
    /// <summary>
    /// A command that acts on this computer for the server, run as a trackable command: Execute
    /// hands the request's arguments to the handler, and an exception tells the caller that the
    /// command failed.
    /// </summary>
    public abstract class BaseHandler
    {
        public void Execute(Request request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            TraceLog.Trace(GetType().Name, request.Command + ": " + request.Arguments, false);
            Handle(request.Arguments);
        }

        protected abstract void Handle(string arguments);
    }
}
