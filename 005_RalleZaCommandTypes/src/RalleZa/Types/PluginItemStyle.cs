namespace RalleZa.Types
{
    public enum PluginItemStyle
    {
        Error,
        Ok,
        Warning
    }
}
