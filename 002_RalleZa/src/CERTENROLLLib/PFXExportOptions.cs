/*
 * Interop choices for how much of the chain a PFX export holds: 0 end entity only, 1 chain without
 * root, 2 chain with root.
 */
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    [TypeIdentifier("728ab348-217d-11da-b2a4-000e7bbb2b09", "CERTENROLLLib.PFXExportOptions")]
    public enum PFXExportOptions
    {
        PFXExportEEOnly,
        PFXExportChainNoRoot,
        PFXExportChainWithRoot,
    }
}
