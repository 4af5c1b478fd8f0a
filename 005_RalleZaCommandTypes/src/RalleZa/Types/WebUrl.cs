using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WebUrl
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public WebUrlStatus Status { get; set; }

        [DataMember]
        public string StatusString { get; set; }

        [DataMember]
        public string Url { get; set; }

        /// <summary>
        /// Key of the site check in the notification keys: the address.
        /// </summary>
        public string GetHaskKey()
        {
            return Url;
        }
    }
}
