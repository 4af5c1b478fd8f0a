using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The answer times of one watched address in milliseconds, oldest first; -1 for a check that failed.
    /// </summary>
    [DataContract]
    public class WebUrlResponseHistory
    {
        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public List<long> ResponseTimes { get; set; }
    }
}
