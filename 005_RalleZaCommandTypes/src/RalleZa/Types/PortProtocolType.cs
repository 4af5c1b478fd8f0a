namespace RalleZa.Types
{
    public enum PortProtocolType
    {
        Tcp,
        Udp
    }
}
