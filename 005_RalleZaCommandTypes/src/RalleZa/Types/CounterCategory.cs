using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class CounterCategory
    {
        [DataMember]
        public List<Counter> Counters { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
