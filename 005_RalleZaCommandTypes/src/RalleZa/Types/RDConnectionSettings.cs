using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// How the remote-control side reaches the server: the account (or token), this computer
    /// and the web socket endpoint.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RDConnectionSettings
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string ComputerIdentifier { get; set; }

        [DataMember]
        public string ApplicationIdentifier { get; set; }

        [DataMember]
        public string Endpoint { get; set; }
    }
}
