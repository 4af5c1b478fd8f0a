using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AsmxOpt<T>
    {
        [DataMember]
        public T Value { get; set; }
    }
}
