using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ApplicationNotification : NotificationParameters
    {
        public ApplicationNotification()
        {
        }

        public ApplicationNotification(string applicationName)
        {
            ApplicationName = applicationName;
        }

        [DataMember]
        public string ApplicationName { get; set; }
    }
}
