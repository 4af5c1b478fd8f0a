namespace RalleZa.Types.Addons.Webroot
{
    /// <summary>
    /// The Webroot add-on's policy. The agent applies it as a whole (the add-on becomes managed)
    /// and reads none of its settings.
    /// </summary>
    public sealed class Policy
    {
    }
}
