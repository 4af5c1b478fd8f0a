namespace RalleZa.CommandHandlers.Communication
{
    /// <summary>
    /// What a local server can ask of a user agent. The calls are those of the command types'
    /// callback contract, which stays the contract on the wire (see <see cref="ILocalServer"/>).
    /// </summary>
    public interface ILocalServerCallback : RalleZa.CommandTypes.ILocalServerCallback
    {
    }
}
