public interface IRemoteCommandSink
{
	/// <summary>
	/// The handler is passed along with the command so the sink can link the reply to that session.
	/// </summary>
	void DispatchCommand(int sessionId, string command, RemoteDesktopSessionTracker.SessionConnectedHandler handler);

	void Acknowledge(int sessionId);

	/// <summary>
	/// Binds a server to a session id; the same id is used later by DispatchCommand and
	/// Acknowledge.
	/// </summary>
	void BindServer(RalleZa.CommandHandlers.Communication.IServer server, int sessionId);
}
