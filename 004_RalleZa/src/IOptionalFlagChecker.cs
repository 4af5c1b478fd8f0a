using System.Threading;
using System.Threading.Tasks;

internal interface IOptionalFlagChecker
{
    /// <summary>
    /// The nullable result allows a third answer besides true and false, for when the flag's value
    /// cannot be determined.
    /// </summary>
    Task<bool?> GetIsOnline(string identifier, CancellationToken cancellationToken);
}
