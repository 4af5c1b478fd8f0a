namespace RalleZa.Types
{
    public enum PowerShellState
    {
    }
}
