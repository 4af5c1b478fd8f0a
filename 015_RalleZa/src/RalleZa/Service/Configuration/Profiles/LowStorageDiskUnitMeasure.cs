namespace RalleZa.Service.Configuration.Profiles
{
    public enum LowStorageDiskUnitMeasure
    {
        Percentage,
        Megabytes
    }
}
