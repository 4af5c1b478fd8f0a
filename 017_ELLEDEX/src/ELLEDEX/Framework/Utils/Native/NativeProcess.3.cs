/*
 * Lazily yields each null-terminated UTF-16 string from a native block of back-to-back strings,
 * stopping at the first empty one.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Management;

namespace ELLEDEX.Framework.Utils.Native
{
    public partial class NativeProcess : IDisposable
    {
         private IEnumerable<String> JavaGetClassPathStrings(IntPtr environBlock)
        {
            while (true)
            {
                var str = Marshal.PtrToStringUni(environBlock);
                if (!String.IsNullOrEmpty(str))
                {
                    yield return str;
                    // Advances past the characters and the terminator, two bytes each; "A=1" moves
                    // the pointer 8 bytes.
                    environBlock = new IntPtr(environBlock.ToInt64() + ((str.Length + 1) * 2));
                    continue;
                }
                // An empty read is a second null in a row, which ends the block.
                break;
            }
        }
    }
}
