namespace RalleZa.Types.Addons
{
    public enum AddonSettingsContext
    {
        Server,
    }
}
