using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RD
{
    /// <summary>
    /// The Windows account a remote session signs in with; a Domain that is empty or the
    /// computer's name means a local account.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SystemCredentials
    {
        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string Login { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
