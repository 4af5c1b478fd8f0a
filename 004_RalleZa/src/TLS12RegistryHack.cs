using Microsoft.Win32;

/// <summary>
/// Lets the .NET Framework use the strong protocols (TLS 1.1 and 1.2) the server needs, by the
/// framework's SchUseStrongCrypto registry value, for 64- and 32-bit processes.
/// </summary>
internal sealed class TLS12RegistryHack
{
    private static readonly string[] FrameworkKeys =
    {
        @"SOFTWARE\Microsoft\.NETFramework\v4.0.30319",
        @"SOFTWARE\Wow6432Node\Microsoft\.NETFramework\v4.0.30319"
    };

    internal void Apply()
    {
        foreach (string keyName in FrameworkKeys)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyName))
            {
                key.SetValue("SchUseStrongCrypto", 1, RegistryValueKind.DWord);
            }
        }
    }
}
