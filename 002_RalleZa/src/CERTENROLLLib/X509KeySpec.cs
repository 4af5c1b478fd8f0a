/*
 * Interop key-spec values: XCN_AT_NONE 0, XCN_AT_KEYEXCHANGE 1 and XCN_AT_SIGNATURE 2, so an unset
 * field reads as NONE.
 */
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    [TypeIdentifier("728ab348-217d-11da-b2a4-000e7bbb2b09", "CERTENROLLLib.X509KeySpec")]
    public enum X509KeySpec
    {
        XCN_AT_NONE,
        XCN_AT_KEYEXCHANGE,
        XCN_AT_SIGNATURE,
    }
}
