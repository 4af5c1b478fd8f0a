namespace RalleZa.Types
{
    /// <summary>The user commands the server sends by number (see IActiveDirectoryManager.ExecuteUserCommand).</summary>
    public enum ADUserCommandType
    {
        Enable = 0,
        Disable = 1,
        Unlock = 2
    }
}
