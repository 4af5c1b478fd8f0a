namespace RalleZa.Types
{
    public enum ADUserCommandType
    {
    }
}
