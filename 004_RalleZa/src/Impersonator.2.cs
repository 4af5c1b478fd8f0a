/// <summary>
/// The logon kinds and providers of advapi32's LogonUser that the impersonator passes.
/// </summary>
public sealed partial class Impersonator
{
    private enum LogonType
    {
        NewCredentials = 9,
    }

    private enum LogonProvider
    {
        WinNT50 = 3,
    }
}
