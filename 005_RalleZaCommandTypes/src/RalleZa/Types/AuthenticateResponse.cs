using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AuthenticateResponse
    {
        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public ServerInfo ServerInfo { get; set; }

        [DataMember]
        public bool ShouldStop { get; set; }
    }
}
