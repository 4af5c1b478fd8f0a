using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Data the agent sends to the server together with the computer (or terminal) it is about.
    /// </summary>
    [DataContract]
    public class ComputerDataWrapper<T>
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public T Data { get; set; }
    }
}
