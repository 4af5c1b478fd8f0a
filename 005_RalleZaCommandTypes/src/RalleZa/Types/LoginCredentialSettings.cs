using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class LoginCredentialSettings
    {
        [DataMember]
        public string DomainName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Username { get; set; }
    }
}
