using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RD
{
    [Serializable]
    [DataContract]
    public class AuthenticationInfo
    {
        [DataMember]
        public AuthenticationMethod AuthMethod { get; set; }

        [DataMember]
        public string PasswordTitle { get; set; }

        [DataMember]
        public string UserName { get; set; }
    }
}
