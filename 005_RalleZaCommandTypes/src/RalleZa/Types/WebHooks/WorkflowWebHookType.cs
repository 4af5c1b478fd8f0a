namespace RalleZa.Types.WebHooks
{
    /// <summary>
    /// The PSA workflow webhooks that can trigger an alert; the trigger lookup compares by name.
    /// </summary>
    public enum WorkflowWebHookType
    {
        TICKET_UPDATED,
    }
}
