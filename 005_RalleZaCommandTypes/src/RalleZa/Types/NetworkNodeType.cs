namespace RalleZa.Types
{
    public enum NetworkNodeType
    {
    }
}
