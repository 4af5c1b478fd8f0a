using System;
using System.Runtime.Serialization;
using RalleZa.Types.RD;

namespace RalleZa.Types.RD.Event.Data
{
    [Serializable]
    [DataContract]
    public class StartSession : IReportEventData
    {
        [DataMember]
        public DateTime RequestTime { get; set; }

        [DataMember]
        public DateTime EstablishedTime { get; set; }

        [DataMember]
        public AuthenticationInfo AuthInfo { get; set; }
    }
}
