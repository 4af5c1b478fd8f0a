using System;
using Autofac;
using RalleZa.CommandHandlers.Commands;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Automation
{
    /// <summary>
    /// Finds the handler that the container holds for a request's command.
    /// </summary>
    public static class CommandHandler
    {
        /// <summary>
        /// False when no handler is registered for the command.
        /// </summary>
        public static bool TryGetHandler(ILifetimeScope scope, Request request, out ICommandHandler handler)
        {
            handler = null;
            if (scope == null || request == null || !scope.TryResolveKeyed(request.Command, typeof(ICommandHandler), out object instance))
            {
                return false;
            }
            handler = (ICommandHandler)instance;
            return true;
        }

        /// <summary>
        /// Wraps the registered handler of the request's command as a trackable command under the
        /// given id; it runs with the command service the container holds. False when no handler
        /// is registered.
        /// </summary>
        public static bool TryGetTrackableCommand(ILifetimeScope scope, Request request, Guid commandId, out TrackableCommand command)
        {
            command = null;
            if (!TryGetHandler(scope, request, out ICommandHandler handler))
            {
                return false;
            }
            command = new TrackableCommand(commandId, () => handler.Handle(request, scope.ResolveOptional<ICommandService>()));
            return true;
        }
    }
}
