using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The regions the account can use.
    /// </summary>
    [DataContract]
    public class AmazonRegions
    {
        [DataMember]
        public List<AmazonRegion> Regions { get; set; }
    }
}
