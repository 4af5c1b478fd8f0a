using System.Runtime.Serialization;

namespace RalleZa.Types.Deployment
{
    [DataContract]
    public class DeploymentProgress
    {
    }
}
