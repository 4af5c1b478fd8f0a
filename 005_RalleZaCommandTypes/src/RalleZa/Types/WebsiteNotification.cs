using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WebsiteNotification : NotificationParameters
    {
        public WebsiteNotification()
        {
        }

        public WebsiteNotification(string url)
        {
            Url = url;
        }

        [DataMember]
        public string Url { get; set; }
    }
}
