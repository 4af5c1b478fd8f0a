  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Management;
  using System.Runtime.Caching;
  using System.Runtime.InteropServices;
  using System.Runtime.Serialization.Json;
  using System.Security;
  using System.Security.Cryptography;
  using System.ServiceModel;
  using System.ServiceModel.Web;
  using System.Timers;
  using System.Windows.Forms;

  namespace ELLEDEX.Framework.Utils.Native
  {
  	public partial class NativeProcess : IDisposable      
  	{
  		/// <summary>
  		/// Reads consecutive null-terminated Unicode strings starting at a pointer, until an empty string is found.
  		/// </summary>
  		/// <param name="unmanagedString">The pointer to the first Unicode string.</param>
  		public static IEnumerable<string> PtrToStringUniSplit(IntPtr unmanagedString) {
  			string s;
  			var ptr = unmanagedString;

  			// Marshal.PtrToStringUni returns null for a zero pointer, so an IntPtr.Zero start
  			// yields nothing; an empty string marks the double-null end of the block.
  			while ((s = Marshal.PtrToStringUni((IntPtr)ptr)) != null && !string.IsNullOrEmpty( s ) ) {
  				yield return s;
  				// Skips the string plus its terminator at two bytes per UTF-16 char: "PATH=x" (6
  				// chars) advances 14 bytes.
  				ptr = (IntPtr)(ptr.ToInt64() + (s.Length + 1) * 2);
  			}
  		}
  	}
  }
