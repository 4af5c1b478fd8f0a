/*
 * Lazily reads a Windows environment block, a run of null-terminated UTF-16 strings, yielding each
 * entry in order.
 */
using System;
using System.Security.Principal;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using ELLEDEX.Framework.Native.Windows;

namespace ELLEDEX.Framework.Utils.Native
{
    public partial class NativeProcess : IDisposable
    {
        private static IEnumerable<string> EnumerateEnvironmentBlock(IntPtr ptr)
        {
            IntPtr currentPtr = ptr;

            while (true)
            {
                var result = Marshal.PtrToStringUni(currentPtr);

                // An empty string marks the block's closing extra null, so enumeration stops
                // there.
                if (string.IsNullOrEmpty(result))
                    yield break;

                yield return result;

                // Skips the string plus its terminator at two bytes per character, so "A=1"
                // advances 8 bytes.
                currentPtr = new IntPtr(currentPtr.ToInt64() + ((result.Length + 1) * 2));
            }
        }
    }
}
