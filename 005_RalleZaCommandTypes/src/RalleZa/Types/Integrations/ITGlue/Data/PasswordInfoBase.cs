using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.ITGlue.Data
{
    [DataContract]
    public class PasswordInfoBase
    {
    }
}
