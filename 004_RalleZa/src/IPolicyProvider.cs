/// <summary>
/// Returns a policy as a ConfigurationState value.
/// </summary>
public interface IPolicyProvider
{
    ConfigurationState GetPolicy();
}
