using System;
using Newtonsoft.Json;
using RalleZa.CommandTypes;
using RalleZa.Types.RD;

namespace RalleZa.Service.RemoteControl
{
    /// <summary>
    /// A remote-control request as the server sent it (the command's arguments: the session's start
    /// arguments as JSON, which for a version 2 request also hold its remote-control arguments),
    /// kept so that the session can be started again, e.g. after the user agent of the console
    /// reconnects. A request is kept for 8 hours after its last use.
    /// </summary>
    public sealed class RcRequestArguments
    {
        private static readonly TimeSpan KeepTime = TimeSpan.FromHours(8);

        public RcRequestArguments(string requestArguments, bool isRcArguments, DateTimeOffset lastUsed)
        {
            RequestArguments = requestArguments;
            IsRcArguments = isRcArguments;
            // A new request (no time given) counts as used now.
            LastUsed = lastUsed == default(DateTimeOffset) ? DateTimeOffset.Now : lastUsed;
            RequestSession = JsonConvert.DeserializeObject<RDStartArguments>(requestArguments);
            ControlArguments = isRcArguments ? JsonConvert.DeserializeObject<RCStartArguments>(requestArguments) : null;
        }

        public string RequestArguments { get; }

        /// <summary>True for a version 2 (remote-control) request.</summary>
        public bool IsRcArguments { get; }

        public DateTimeOffset LastUsed { get; private set; }

        public RDStartArguments RequestSession { get; }

        public RCStartArguments ControlArguments { get; }

        /// <summary>
        /// The key the request is kept under: the remote-control request's identifier, or the
        /// session's.
        /// </summary>
        public string ConnectionId => ControlArguments?.Identifier ?? RequestSession?.Settings?._s?._s?.Identifier;

        public string Name => ConnectionId;

        /// <summary>Set once the session connected (the request was made permanent).</summary>
        public bool Active { get; private set; }

        /// <summary>The user session the remote-control session connected to.</summary>
        public int CustomerId { get; set; }

        /// <summary>Whether the connection was reported complete.</summary>
        public bool FoldTypes { get; set; }

        public void MakePermanent()
        {
            Active = true;
            LastUsed = DateTimeOffset.Now;
        }

        public bool IsExpired()
        {
            return DateTimeOffset.Now - LastUsed > KeepTime;
        }
    }
}
