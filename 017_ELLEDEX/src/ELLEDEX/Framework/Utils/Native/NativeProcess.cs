/*
 * Lazily yields each entry of the process environment block from Kernel32 as a managed string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ELLEDEX.Framework.Utils.Native.Imports;

namespace ELLEDEX.Framework.Utils.Native
{
    public partial class NativeProcess : IDisposable
    {
        static IEnumerable<string> GetEnvironmentStrings()
        {
            var environmentStrings = Kernel32.GetEnvironmentStrings();
            var evbuffer = environmentStrings;

            while (evbuffer != IntPtr.Zero)
            {
                string evstring = Marshal.PtrToStringUni(evbuffer);

                // An empty string marks the end of the block, after the last entry's terminator.
                if (string.IsNullOrEmpty(evstring))
                {
                    break;
                }

                yield return evstring;
                // Skips the entry's characters plus its null terminator at two bytes each; for
                // example "A=1" advances (3+1)*2 = 8 bytes.
                evbuffer = new IntPtr(evbuffer.ToInt64() + ((evstring.Length+1) * 2));
            }
        }
    }
}
