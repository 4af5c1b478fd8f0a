using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class UserNotification : NotificationParameters
    {
        public UserNotification()
        {
        }

        public UserNotification(string username)
        {
            Username = username;
        }

        [DataMember]
        public string Username { get; set; }
    }
}
