using System.Runtime.Serialization;

namespace RalleZa.Types.Addons
{
    [DataContract]
    public class AddonActiveEvent
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public int Status { get; set; }

        public AddonActiveEvent()
        {
        }

        public AddonActiveEvent(string identifier, int status)
        {
            Identifier = identifier;
            Status = status;
        }
    }
}
