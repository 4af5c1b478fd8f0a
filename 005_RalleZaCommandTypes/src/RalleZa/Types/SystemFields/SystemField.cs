using System.Runtime.Serialization;

namespace RalleZa.Types.SystemFields
{
    [DataContract]
    public class SystemField
    {
    }
}
