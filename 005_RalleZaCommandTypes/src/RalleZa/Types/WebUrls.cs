using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The watched web addresses with the state of their last check.
    /// </summary>
    [DataContract]
    public class WebUrls
    {
        [DataMember]
        public List<WebUrl> Urls { get; set; }
    }
}
