/*
 * Interop enum matched to the COM library's type by its TypeIdentifier; AlgorithmFlagsNone is 0
 * and AlgorithmFlagsWrap is 1.
 */
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    [TypeIdentifier("728ab348-217d-11da-b2a4-000e7bbb2b09", "CERTENROLLLib.AlgorithmFlags")]
    public enum AlgorithmFlags
    {
        AlgorithmFlagsNone,
        AlgorithmFlagsWrap,
    }
}
