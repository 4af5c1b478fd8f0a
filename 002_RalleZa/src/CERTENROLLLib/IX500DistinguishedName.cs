/*
 * Declares the COM interface that hands a distinguished-name string, passed as a BSTR, to Encode;
 * NameFlags may be left out and then defaults to XCN_CERT_NAME_STR_NONE.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CERTENROLLLib
{
    [ComImport, Guid("728AB303-217D-11DA-B2A4-000E7BBB2B09"), TypeIdentifier]
    public interface IX500DistinguishedName
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        void Encode([In, MarshalAs(UnmanagedType.BStr)] string strName, [In] X500NameFlags NameFlags = X500NameFlags.XCN_CERT_NAME_STR_NONE);
    }
}
