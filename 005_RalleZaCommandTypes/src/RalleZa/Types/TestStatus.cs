namespace RalleZa.Types
{
    public enum TestStatus
    {
    }
}
