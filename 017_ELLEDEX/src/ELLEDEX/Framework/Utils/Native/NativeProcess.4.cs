/*
 * Lazily walks consecutive null-terminated UTF-16 strings in unmanaged memory, yielding each until
 * an empty string marks the end.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ELLEDEX.Framework.Utils.Native {
	public partial class NativeProcess: IDisposable {
		public static IEnumerable<string> GetRasConnectionEntries(IntPtr ret) {
			string cur;
			while(!string.IsNullOrEmpty(cur = Marshal.PtrToStringUni(ret))) {
				yield return cur;
				// Each char takes two bytes and the terminator one more char, so "abc" advances
				// the pointer 8 bytes.
				ret = new IntPtr(ret.ToInt64() + ((cur.Length + 1) * 2));
			}
		}
	}
}
