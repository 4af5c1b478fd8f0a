using System.Runtime.Serialization;

namespace RalleZa.Types.ComputerConfigurations
{
    [DataContract]
    public class ComputerConfigurationModel
    {
        [DataMember]
        public string ComputerIdentifier { get; set; }

        [DataMember]
        public byte[] Configurations { get; set; }

        [DataMember]
        public string Hash { get; set; }
    }
}
