using System.Runtime.Serialization;

namespace RalleZa.Types.Profiles
{
    /// <summary>
    /// Base of the settings a profile gives the agent.
    /// </summary>
    [DataContract]
    public class ProfileSettings
    {
    }
}
