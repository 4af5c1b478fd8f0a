using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PortNotification : NotificationParameters
    {
        public PortNotification()
        {
        }

        public PortNotification(int port, string computerName)
        {
            Port = port;
            ComputerName = computerName;
        }

        [DataMember]
        public int Port { get; set; }

        [DataMember]
        public string ComputerName { get; set; }
    }
}
