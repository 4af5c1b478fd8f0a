using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentJobStep
    {
        public enum SQLJobStepType
        {
            TransactSql,
            CmdExec,
            PowerShell
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public SQLJobStepType Type { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string Command { get; set; }
    }
}
