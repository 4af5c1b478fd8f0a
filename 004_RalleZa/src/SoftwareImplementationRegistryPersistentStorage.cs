/// <summary>
/// The names of the values that the agent keeps in its own registry keys.
/// </summary>
internal static class SoftwareImplementationRegistryPersistentStorage
{
    /// <summary>The remote-control requests kept for reconnects (base64 of their protobuf collection).</summary>
    internal const string RemoteControlDictionaryKey = "RemoteControlRequests";
}
