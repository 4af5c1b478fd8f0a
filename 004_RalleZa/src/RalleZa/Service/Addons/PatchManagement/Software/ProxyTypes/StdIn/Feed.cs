namespace RalleZa.Service.Addons.PatchManagement.Software.ProxyTypes.StdIn
{
    /// <summary>
    /// One software feed the package installer client reads products from (passed on its standard
    /// input with FeedSourceConfig).
    /// </summary>
    public sealed class Feed
    {
        public string Url { get; set; }

        public string ApiKey { get; set; }
    }
}
