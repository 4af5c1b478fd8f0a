namespace RalleZa.Types
{
    public enum LogErrorType
    {
    }
}
