using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ProcessNotification : NotificationParameters
    {
        public ProcessNotification()
        {
        }

        public ProcessNotification(string processId, string processName, string fileName)
        {
            ProcessId = processId;
            ProcessName = processName;
            FileName = fileName;
        }

        [DataMember]
        public string ProcessId { get; set; }

        [DataMember]
        public string ProcessName { get; set; }

        [DataMember]
        public string FileName { get; set; }
    }
}
