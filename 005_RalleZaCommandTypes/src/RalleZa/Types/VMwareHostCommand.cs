namespace RalleZa.Types
{
    public enum VMwareHostCommand
    {
    }
}
