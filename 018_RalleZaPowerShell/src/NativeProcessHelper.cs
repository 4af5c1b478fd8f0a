/*
 * Gives callers the standard-output reader that a NativeProcess keeps in a non-public instance
 * field, read by reflection through an extension method.
 */
using System;
using System.IO;
using ELLEDEX.Framework.Utils.Native;

namespace RalleZa.PowerShell
{
    public static class NativeProcessHelper
    {
        public static StreamReader GetStandardOutput(this NativeProcess nativeProcess)
        {
            // The lookup uses the runtime type, so a private field declared only in a base class
            // is not found when a subclass instance is passed.
            var processStreamReaderFieldInfo = nativeProcess.GetType().GetField("mProcessStdOut", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            if (processStreamReaderFieldInfo == null)
            {
                throw new InvalidOperationException("The field 'Process' was not found in the type 'NativeProcess'.");
            }

            // A null field value is returned as null, and a value that is not a StreamReader
            // throws InvalidCastException.
            StreamReader processStdOut = (StreamReader)processStreamReaderFieldInfo.GetValue(nativeProcess);

            return processStdOut;
        }
    }
}
