namespace RalleZa.Types
{
    public enum SortDirections
    {
        Descending
    }
}
