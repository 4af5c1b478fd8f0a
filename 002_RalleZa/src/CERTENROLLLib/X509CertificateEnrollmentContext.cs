/*
 * Interop enrollment context values 0 to 3; ContextNone is 0, which is also the value an unset
 * field of this type holds.
 */
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    [TypeIdentifier("728ab348-217d-11da-b2a4-000e7bbb2b09", "CERTENROLLLib.X509CertificateEnrollmentContext")]
    public enum X509CertificateEnrollmentContext
    {
        ContextNone,
        ContextUser,
        ContextMachine,
        ContextAdministratorForceMachine,
    }
}
