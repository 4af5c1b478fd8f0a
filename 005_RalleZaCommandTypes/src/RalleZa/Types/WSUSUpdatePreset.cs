namespace RalleZa.Types
{
    public enum WSUSUpdatePreset
    {
    }
}
