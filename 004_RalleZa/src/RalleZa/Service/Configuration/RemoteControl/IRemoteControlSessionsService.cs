using RalleZa.Types.RemoteControl;

namespace RalleZa.Service.Configuration.RemoteControl
{
    /// <summary>
    /// The remote-control sessions open on this computer, by session id, with the user who opened
    /// each (from the session's client information token).
    /// </summary>
    public interface IRemoteControlSessionsService
    {
        void AddSession(string sessionId, string token);

        void RevokeSession(string sessionId, string token);

        RemoteControlSessionData[] GetAllSessions();
    }
}
