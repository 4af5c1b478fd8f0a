namespace RalleZa.Types
{
    public enum VirtualMachineHealthState
    {
        Healthy,
        MajorFailure,
        CriticalFailure,
        Unknown
    }
}
