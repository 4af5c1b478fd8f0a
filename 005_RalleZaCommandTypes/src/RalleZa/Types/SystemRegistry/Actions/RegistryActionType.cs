namespace RalleZa.Types.SystemRegistry.Actions
{
    /// <summary>
    /// Names the kind of a registry action request in its JSON form ("Action"), so that
    /// <see cref="RegistryActionRequestJsonConverter"/> can build the matching request class.
    /// </summary>
    public enum RegistryActionType
    {
        KeyCreate,
        KeyDelete,
        KeyRename,
        ValueCreate,
        ValueEdit,
        ValueDelete,
    }
}
