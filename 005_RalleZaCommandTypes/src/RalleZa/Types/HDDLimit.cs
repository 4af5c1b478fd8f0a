using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HDDLimit
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public int Percentage { get; set; }

        [DataMember]
        public NotificationPriority Priority { get; set; }

        [DataMember]
        public int SizeMB { get; set; }

        [DataMember]
        public bool UsePercentage { get; set; }

        /// <summary>
        /// The limit as the settings list shows it: a free-space percentage or a size in MB.
        /// </summary>
        public string ConditionString()
        {
            return UsePercentage ? "< " + Percentage + " %" : "< " + SizeMB + " MB";
        }
    }
}
