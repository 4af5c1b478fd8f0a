/// <summary>
/// Tri-state setting: not configured (0), disabled (1) or enabled (2).
/// </summary>
public enum ConfigurationState
{
    NotConfigured = 0,
    Disabled = 1,
    Enabled = 2
}
