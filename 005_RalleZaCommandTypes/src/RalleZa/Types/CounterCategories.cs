using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class CounterCategories
    {
        [DataMember]
        public List<string> Categories { get; set; }
    }
}
