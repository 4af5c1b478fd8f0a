using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class LoggedInUsers
    {
        [DataMember]
        public List<LoggedInUser> Users { get; set; }
    }
}
