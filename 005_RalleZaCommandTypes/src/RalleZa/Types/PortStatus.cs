using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PortStatus
    {
        [DataMember]
        public bool LocalComputer { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public PortProtocolType ProtocolType { get; set; }

        [DataMember]
        public string RemoteComputer { get; set; }

        [DataMember]
        public PortStatusType Status { get; set; }

        /// <summary>
        /// A status belongs to a configured port when both name the same port number, protocol and
        /// computer; the name and the state do not count.
        /// </summary>
        public override bool Equals(object obj)
        {
            PortStatus other = obj as PortStatus;
            return other != null
                && other.Number == Number
                && other.ProtocolType == ProtocolType
                && other.LocalComputer == LocalComputer
                && string.Equals(other.RemoteComputer, RemoteComputer, System.StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return Number ^ (int)ProtocolType;
        }

        /// <summary>The port as its alert names it: name, number, protocol and computer, e.g. "web 80/Tcp local".</summary>
        public override string ToString()
        {
            return Name + " " + Number + "/" + ProtocolType + " " + (LocalComputer ? "local" : RemoteComputer);
        }
    }
}
