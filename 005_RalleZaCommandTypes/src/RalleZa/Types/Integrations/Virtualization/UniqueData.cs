using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization
{
    /// <summary>
    /// Wraps a request or a reply with the id the server gave the request, so the reply can be
    /// matched to it.
    /// </summary>
    [DataContract]
    public class UniqueData<T>
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public T Data { get; set; }
    }
}
