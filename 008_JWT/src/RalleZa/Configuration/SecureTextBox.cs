namespace RalleZa.Configuration
{
    /// <summary>
    /// The manager's password box: the framework's SecureTextBox under the name the manager's
    /// files use.
    /// </summary>
    public class SecureTextBox : ELLEDEX.Framework.Utils.UI.SecureTextBox
    {
    }
}
