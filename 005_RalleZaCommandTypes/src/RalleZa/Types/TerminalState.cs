namespace RalleZa.Types
{
    public enum TerminalState
    {
    }
}
