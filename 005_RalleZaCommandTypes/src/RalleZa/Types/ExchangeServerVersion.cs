using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Exchange server generation the agent talks to. The manager's 2007/2010 choice is the agent's
    /// 2010 value, and its 2013 choice the agent's 2013 value.
    /// </summary>
    [DataContract]
    public enum ExchangeServerVersion
    {
        [EnumMember]
        Ex2007,
        [EnumMember]
        Ex2013,
        [EnumMember]
        Online,
        EXCHANGE_SERVER_2010 = Ex2007,
        EXCHANGE_SERVER_2013 = Ex2013
    }
}
