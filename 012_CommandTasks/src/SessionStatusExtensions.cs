/*
 * Maps Windows session events and session snapshots onto the status fields of a `UserAgent`. Both
 * public extension methods first read whether the process runs in a terminal-server session, store
 * its inverse as `IsConsoleSession`, and then switch on the incoming value. Most cases go through
 * `UpdateStatus`, which derives `Status` and `Description` from the active, user, terminal and
 * locked flags. Any value that no case handles falls to `ChangeToError`, which marks the agent as
 * Error and writes a trace entry.
 */
using System;
using System.ComponentModel;
using RalleZa.CommandHandlers.Communication;
using RalleZa.CommandHandlers.Management.OperatingSystem.Session;
using RalleZa.Types;

public static class SessionStatusExtensions
{
    public static void ApplyWtsSessionChange(this UserAgent obj, WtsSessionChange change)
    {
        // `session` is true when the current process runs in a remote terminal session. The cases
        // that pass it on let the process's own session type decide the outcome.
        bool session = System.Windows.Forms.SystemInformation.TerminalServerSession;
        obj.IsConsoleSession = !session;
        switch (change)
        {
            case WtsSessionChange.WTS_CONSOLE_CONNECT:
                UpdateStatus(obj, true, true, false, false);
                return;
            case WtsSessionChange.WTS_CONSOLE_DISCONNECT:
                UpdateStatus(obj, false, false, false, false);
                return;
            case WtsSessionChange.WTS_REMOTE_CONNECT:
                UpdateStatus(obj, true, true, true, false);
                return;
            // This case passes true for the terminal flag no matter what `session` holds, so a
            // remote disconnect always gives `Idle` with "Not running". A console disconnect
            // passes false and gives `NotRunning` instead.
            case WtsSessionChange.WTS_REMOTE_DISCONNECT:
                UpdateStatus(obj, false, false, true, false);
                return;
            case WtsSessionChange.WTS_SESSION_START:
                UpdateStatus(obj, true, true, session, false);
                return;
            // Session end bypasses `UpdateStatus` and leaves `IsLocked` unchanged.
            case WtsSessionChange.WTS_SESSION_END:
                obj.Status = UserAgentStatus.Stopped;
                obj.IsActive = false;
                obj.Description = "Current session has ended";
                obj.Name = "Stopped";
                return;
            case WtsSessionChange.WTS_SESSION_LOGOFF:
                UpdateStatus(obj, true, true, false, false);
                return;
            case WtsSessionChange.WTS_SESSION_LOCK:
                UpdateStatus(obj, true, true, session, true);
                return;
            // Logon sets `Idle` directly and leaves `Name` and `IsLocked` untouched.
            case WtsSessionChange.WTS_SESSION_LOGON:
                obj.Status = UserAgentStatus.Idle;
                obj.IsActive = false;
                obj.Description = "Restarted";
                return;
            case WtsSessionChange.WTS_SESSION_UNLOCK:
                // Unlock mirrors lock, passing the process's own session type and clearing IsLocked.
                UpdateStatus(obj, true, true, session, false);
                return;
        }
        // This line is reached only by enum values without a case, because every case returns.
        ChangeToError(obj, change.ToString());
    }
    /// <summary>
    /// This method takes a full session snapshot rather than a single change event. An empty or
    /// null `UserName` counts as no user logged in.
    /// </summary>
    public static void ApplyUserSessionDetails(this UserAgent obj, UserSessionDetails details)
    {
        bool session = System.Windows.Forms.SystemInformation.TerminalServerSession;
        bool locked = details.LockState == LockState.Locked;
        bool hasUserName = !string.IsNullOrEmpty(details.UserName);
        // `StartDateTime`, `IsLocked` and `IsConsoleSession` are written before the switch, so
        // they are updated on every call, even for error states.
        obj.StartDateTime = DateTime.Now;
        obj.IsLocked = locked;
        obj.IsConsoleSession = !session;
        switch (details.ConnectState)
        {
            // A logon screen is treated like an active session. For example, a remote logon screen
            // with no user name gives `UpdateStatus(true, false, true, …)`, which yields `Name`
            // "Active", `Status` `Locked` and "No user is logged in".
            case WtsConnectState.WTSActive:
            case WtsConnectState.WTSLogonScreen:
                UpdateStatus(obj, true, hasUserName, session, locked);
                return;
            case WtsConnectState.WTSConnected:
                // These error cases set `Status` and `Description` but not `Name`, unlike
                // `ChangeToError`, which also sets `Name` to "Error".
                obj.Description = "Session is connected";
                obj.Status = UserAgentStatus.Error;
                obj.IsActive = false;
                return;
            case WtsConnectState.WTSDisconnected:
                UpdateStatus(obj, false, hasUserName, session, locked);
                return;
            case WtsConnectState.WTSDown:
                obj.Description = "Session is down";
                obj.Status = UserAgentStatus.Error;
                obj.IsActive = false;
                return;
            case WtsConnectState.WTSIdle:
                obj.Description = "Session is on idle";
                // An idle remote session is reported as `Idle`, while an idle console session is
                // reported as `NotRunning`.
                obj.Status = (session ? UserAgentStatus.Idle : UserAgentStatus.NotRunning);
                obj.IsActive = false;
                return;
            case WtsConnectState.WTSInit:
                obj.Description = "Client still connecting";
                obj.Status = UserAgentStatus.Error;
                obj.IsActive = false;
                return;
            case WtsConnectState.WTSShadow:
                obj.Description = "This is done to another session";
                obj.Status = UserAgentStatus.Error;
                obj.IsActive = false;
                return;
            case WtsConnectState.WTSListen:
                obj.Description = "This session is ready to accept a client";
                obj.Status = UserAgentStatus.Error;
                obj.IsActive = false;
                return;
            case WtsConnectState.WTSReset:
                obj.Description = StringTable.GetString2(972448650);
                obj.Status = UserAgentStatus.Error;
                obj.IsActive = false;
                return;
        }
        ChangeToError(obj, details.ConnectState.ToString());
    }
    /// <summary>
    /// `IsActive` and `IsLocked` are always copied from the arguments. `Name` is changed only in
    /// the active-with-no-user branch.
    /// </summary>
    private static void UpdateStatus(UserAgent agent, bool isActive, bool userNameSet, bool isTerminalSession, bool locked)
    {
        agent.IsActive = isActive;
        agent.IsLocked = locked;
        if (isActive)
        {
            if (userNameSet)
            {
                if (locked)
                {
                    agent.Status = UserAgentStatus.ActiveAndLocked;
                    agent.Description = "Active-logged and locked user active";
                }
                else
                {
                    agent.Status = UserAgentStatus.ActiveAndLoggedIn;
                    agent.Description = "Active-logged user active";
                }
                // The console suffix is appended only when a user is set. For example, a console
                // lock (session false) gives `ActiveAndLocked` with "Active-logged and locked user
                // active(console)".
                agent.Description = agent.Description + (isTerminalSession ? "" : "(console)");
                return;
            }
            // With no user, `locked` is ignored. A terminal session reports `Locked`, while a
            // console session reports `Running`.
            agent.Name = "Active";
            if (isTerminalSession)
            {
                agent.Status = UserAgentStatus.Locked;
                agent.Description = "No user is logged in";
                return;
            }
            agent.Status = UserAgentStatus.Running;
            agent.Description = "Running";
            return;
        }
        else
        {
            // When the agent is inactive, the user and locked flags play no part, and only the
            // session type picks between `Idle` and `NotRunning`.
            if (isTerminalSession)
            {
                agent.Status = UserAgentStatus.Idle;
                agent.Description = "Not running";
                return;
            }
            agent.Status = UserAgentStatus.NotRunning;
            agent.Description = "Ideal";
            return;
        }
    }
    /// <summary>
    /// The cause is the enum value's name. It is written both to `Description` and to the
    /// "Monitor/UserAgent" trace category.
    /// </summary>
    private static void ChangeToError(UserAgent agent, string cause)
    {
        agent.Status = UserAgentStatus.Error;
        agent.IsActive = false;
        agent.Name = "Error";
        agent.Description = "Unexpected state :" + cause;
        TraceLog.Trace("Monitor/UserAgent", "Unexpected state :" + cause, false);
    }
}
