using System.Runtime.Serialization;

namespace RalleZa.Types.GroupPolicies
{
    [DataContract]
    public class GroupPolicyProfilesAdaptedValue
    {
    }
}
