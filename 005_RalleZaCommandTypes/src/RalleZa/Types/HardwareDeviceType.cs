namespace RalleZa.Types
{
    public enum HardwareDeviceType
    {
    }
}
