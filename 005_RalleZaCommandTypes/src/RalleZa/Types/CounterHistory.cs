using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class CounterHistory
    {
        [DataMember]
        public string CategoryName { get; set; }

        [DataMember]
        public string InstanceName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<float> Values { get; set; }
    }
}
