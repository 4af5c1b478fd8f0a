using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class LoggedInUser
    {
        [DataMember]
        public string ClientIPAddress { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public string Username { get; set; }
    }
}
