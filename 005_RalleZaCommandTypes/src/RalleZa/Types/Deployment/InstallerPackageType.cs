namespace RalleZa.Types.Deployment
{
    public enum InstallerPackageType
    {
        X64,
        X86,
    }
}
