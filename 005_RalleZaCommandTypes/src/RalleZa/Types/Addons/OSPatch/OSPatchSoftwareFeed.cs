using System.Runtime.Serialization;

namespace RalleZa.Types.Addons.OSPatch
{
    /// <summary>
    /// A third-party software feed the server offers to every agent.
    /// </summary>
    [DataContract]
    public class OSPatchSoftwareFeed
    {
        [DataMember]
        public string Url { get; set; }
        [DataMember]
        public string ApiKey { get; set; }
    }
}
