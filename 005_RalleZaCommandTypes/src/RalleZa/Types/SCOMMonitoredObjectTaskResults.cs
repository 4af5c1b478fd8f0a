using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMMonitoredObjectTaskResults
    {
    }
}
