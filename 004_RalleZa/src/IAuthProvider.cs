/*
 * Returns an auth token as a TextValueHolder, synchronously, while taking a cancellation token.
 */
using System.Threading;

internal interface IAuthProvider
{
    TextValueHolder GetAuthTokenAsync(CancellationToken cancellationToken);
}
