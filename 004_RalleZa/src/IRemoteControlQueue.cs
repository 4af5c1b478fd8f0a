using System.Collections.Generic;
using RalleZa.Service.RemoteControl;

public interface IRemoteControlQueue
{
	void EnqueueRequest(RcRequestArguments arguments);

	void UpdateSession(string sessionId, int state, bool active);

	IEnumerable<string> ListSessionIds();

	void ClearSessions();

	/// <summary>
	/// Peek and Get both look up by session id; Peek is the form that removes the entry.
	/// </summary>
	RcRequestArguments PeekRequestArguments(string sessionId);

	RcRequestArguments Get(string sessionId);
}
