namespace RalleZa.Types
{
    /// <summary>
    /// The operating system an agent runs on, as the server's Register*Computer operations name them.
    /// </summary>
    public enum AgentOSType
    {
        Windows,
        Linux,
        Mac
    }
}
