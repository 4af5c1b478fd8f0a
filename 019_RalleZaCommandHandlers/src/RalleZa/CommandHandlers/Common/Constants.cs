namespace RalleZa.CommandHandlers.Common
{
    /// <summary>
    /// Texts the agent's request handlers share.
    /// </summary>
    public static class Constants
    {
        /// <summary>The trace line for a request whose operation id cannot be read: {0} the id, {1} the error.</summary>
        public const string InvalidOperationIdMessage = "Invalid operation id '{0}': {1}";
    }
}
