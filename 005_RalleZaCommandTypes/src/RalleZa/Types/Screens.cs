using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Screens
    {
        [DataMember]
        public List<Screen> AvailableScreens { get; set; }

        [DataMember]
        public string RequestDeviceIdentifier { get; set; }
    }
}
