namespace RalleZa.Service.Configuration.Common
{
    /// <summary>
    /// The component names that trace contexts are made for.
    /// </summary>
    public static class AgentClassificationName
    {
        public const string RemoteControl = "RemoteControl";
    }
}
