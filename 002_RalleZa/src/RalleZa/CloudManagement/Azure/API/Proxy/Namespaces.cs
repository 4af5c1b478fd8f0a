namespace RalleZa.CloudManagement.Azure.API.Proxy
{
    /// <summary>
    /// XML namespaces of the management service contracts.
    /// </summary>
    internal static class Namespaces
    {
        public const string WINDOWS_AZURE = "http://schemas.microsoft.com/windowsazure";
    }
}
