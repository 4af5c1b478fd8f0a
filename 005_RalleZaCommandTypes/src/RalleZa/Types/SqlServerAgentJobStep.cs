using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentJobStep
    {
        public enum SQLJobStepType
        {
        }
    }
}
