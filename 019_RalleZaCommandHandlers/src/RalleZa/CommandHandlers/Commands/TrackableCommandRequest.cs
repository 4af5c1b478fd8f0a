using System;
using Newtonsoft.Json.Linq;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Commands
{
    /// <summary>
    /// The arguments of a TrackableCommand request: the tracking id and the command, with its own
    /// arguments, that runs under it. They come as a JSON object
    /// <c>{"Id": "...", "Command": "StartService", "Arguments": "..."}</c>; the command may be given
    /// by name or by number.
    /// </summary>
    public sealed class TrackableCommandRequest
    {
        public TrackableCommandRequest(string arguments)
        {
            JObject json = JObject.Parse(arguments);
            Id = Guid.Parse((string)json["Id"]);
            JToken command = json["Command"];
            Command = command.Type == JTokenType.Integer
                ? (Command)(int)command
                : (Command)Enum.Parse(typeof(Command), (string)command, true);
            Arguments = (string)json["Arguments"];
        }

        public Guid Id { get; }

        public Command Command { get; }

        public string Arguments { get; }
    }
}
