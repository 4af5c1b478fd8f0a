/*
 * Interop flag values 0, 1, 2 and 4: each nonzero member is its own bit, so several can be OR-ed
 * together, e.g. AllowNoOutstandingRequest | AllowUntrustedRoot = 1 | 4 = 5.
 */
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    [TypeIdentifier("728ab348-217d-11da-b2a4-000e7bbb2b09", "CERTENROLLLib.InstallResponseRestrictionFlags")]
    public enum InstallResponseRestrictionFlags
    {
        AllowNone,
        AllowNoOutstandingRequest,
        AllowUntrustedCertificate,
        AllowUntrustedRoot = 4,
    }
}
