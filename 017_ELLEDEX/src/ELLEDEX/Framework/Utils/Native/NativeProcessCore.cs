using System;
using System.IO;

namespace ELLEDEX.Framework.Utils.Native
{
    /// <summary>
    /// The members of NativeProcess that its users reach: the reader of the started process's
    /// standard output, which RalleZa.PowerShell.NativeProcessHelper reads by reflection under
    /// the name mProcessStdOut, and Dispose, which closes it.
    /// </summary>
    public partial class NativeProcess : IDisposable
    {
        private StreamReader mProcessStdOut;

        public void Dispose()
        {
            if (mProcessStdOut != null)
            {
                mProcessStdOut.Dispose();
                mProcessStdOut = null;
            }
        }
    }
}
