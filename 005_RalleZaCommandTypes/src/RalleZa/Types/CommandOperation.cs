namespace RalleZa.Types
{
    /// <summary>
    /// What an add-on command asks its engine to do.
    /// </summary>
    public enum CommandOperation
    {
        Start
    }
}
