using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AuthenticateRequest
    {
        [DataMember]
        public string CT { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Username { get; set; }
    }
}
