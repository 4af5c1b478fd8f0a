/// <summary>
/// Holds a fixed list of three executable file names in Labels.
/// </summary>
internal sealed class StringTable
{
    public StringTable()
    {
    }

    public static readonly string[] Labels = { "avp.exe", "consumerzlnch.exe", "WdReporter.exe" };
}
