/*
 * Lazily reads consecutive null-terminated UTF-16 strings from unmanaged memory, stopping at the
 * first empty one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public sealed partial class NativeStringList : IDisposable
{
    public IEnumerable<string> EnumerateStrings(IntPtr ptr)
    {
        while (true)
        {
            var s = Marshal.PtrToStringUni(ptr);
            if (string.IsNullOrEmpty(s))
                yield break;
            yield return s;
            // Two bytes per character plus the terminator, so "ab" advances six bytes.
            ptr = new IntPtr(ptr.ToInt64() + (s.Length + 1) * 2);
        }
    }
}
