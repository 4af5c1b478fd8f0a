using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The Windows Update service settings the agent reports.
    /// </summary>
    [DataContract]
    public class WUSettings
    {
        [DataMember]
        public bool ServiceEnabled { get; set; }

        [DataMember]
        public bool RebootRequired { get; set; }
    }
}
