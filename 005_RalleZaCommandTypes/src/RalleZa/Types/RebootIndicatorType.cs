namespace RalleZa.Types
{
    public enum RebootIndicatorType
    {
        None
    }
}
