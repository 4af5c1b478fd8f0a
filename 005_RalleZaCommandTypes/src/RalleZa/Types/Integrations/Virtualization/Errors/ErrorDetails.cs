using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization.Errors
{
    [DataContract]
    public class ErrorDetails
    {
        public ErrorDetails()
        {
        }

        public ErrorDetails(ErrorReasons reason, string data = null)
        {
            Reason = reason;
            Data = data;
        }

        [DataMember]
        public ErrorReasons Reason { get; set; }

        [DataMember]
        public string Data { get; set; }
    }
}
