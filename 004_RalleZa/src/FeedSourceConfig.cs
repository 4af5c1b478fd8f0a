/*
 * Holds a JSON-serialized list of feeds with an optional password.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalleZa.Service.Addons.PatchManagement.Software.ProxyTypes.StdIn;

public sealed class FeedSourceConfig
{
    public List<Feed> Feeds { get; set; }

    /// <summary>
    /// Newtonsoft.Json leaves a null Password out of the serialized output.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
    public string Password { get; set; }
}
