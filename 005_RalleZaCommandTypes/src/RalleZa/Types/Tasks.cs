using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Tasks
    {
        [DataMember]
        public List<Task> ExistingTasks { get; set; }
    }
}
