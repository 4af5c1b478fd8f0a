namespace RalleZa.Types.RebootPrompt
{
    /// <summary>
    /// What the tray helper does with the reboot prompt. The agent's Visible is the tray's
    /// LimitedReboot (show or refresh the prompt); InformationalOnly locks Reboot Now on an open
    /// prompt; every other value closes it.
    /// </summary>
    public enum RebootPromptVisibility
    {
        Hidden = 0,
        Visible = 1,
        LimitedReboot = Visible,
        Invisible = 2,
        Notifications = 3,
        InformationalOnly = 4,
    }
}
