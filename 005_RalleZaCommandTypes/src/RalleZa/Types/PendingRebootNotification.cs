using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PendingRebootNotification : NotificationParameters
    {
        public PendingRebootNotification()
        {
        }

        public PendingRebootNotification(RebootIndicatorType rebootIndicator)
        {
            RebootIndicator = rebootIndicator;
        }

        [DataMember]
        public RebootIndicatorType RebootIndicator { get; set; }
    }
}
