/*
 * Keeps an in-memory, thread-safe map of remote control sessions keyed by session id. Each entry
 * holds the user taken from the session's token and the UTC time the session was added.
 */
using RalleZa.Common.Types;
using RalleZa.Service.Configuration.RemoteControl;
using RalleZa.Types.RemoteControl;

using System;
using System.Collections.Concurrent;
using System.Linq;

internal sealed class RemoteControlSessionRegistry : IRemoteControlSessionsService
{
    private readonly ConcurrentDictionary<string, RemoteControlSessionData> _remoteControlSessions = new ConcurrentDictionary<string, RemoteControlSessionData>();

    public RemoteControlSessionRegistry()
    {
    }

    public void AddSession(string sessionId, string token)
    {
        var clientInformation = new RDClientInformationJWT(token);
        // A token that yields neither a user id nor a non-blank user name is ignored, and no
        // session is recorded.
        if (!clientInformation.UserId.HasValue && string.IsNullOrWhiteSpace(clientInformation.UserName))
        {
            return;
        }

        // TryAdd keeps the first entry for a given id; a later add with the same session id leaves
        // it unchanged.
        _remoteControlSessions.TryAdd(sessionId, new RemoteControlSessionData()
        {
            UserId = clientInformation.UserId,
            UserName = clientInformation.UserName,
            SessionStart = DateTime.UtcNow
        });
    }

    public void RevokeSession(string sessionId, string token)
    {
        // Removal goes by id alone, and an unknown id does nothing.
        _remoteControlSessions.TryRemove(sessionId, out _);
    }

    public RemoteControlSessionData[] GetAllSessions()
    {
        // Returns a point-in-time copy, so later adds and removals do not change an array already
        // returned.
        return _remoteControlSessions.Values.ToArray();
    }
}
