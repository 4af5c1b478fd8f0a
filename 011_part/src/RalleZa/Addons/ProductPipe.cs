using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;

namespace RalleZa.Addons
{
    /// <summary>
    /// One request to an antivirus product's agent over its local pipe. The request is one line;
    /// the answer is "OK" or "ERROR message" on its first line, then any value lines, and the
    /// agent closes the pipe.
    /// </summary>
    internal static class ProductPipe
    {
        private const string PipePrefix = @"\\.\pipe\";

        /// <summary>
        /// Returns the value lines of an OK answer. An ERROR answer throws with its message, and an
        /// agent that does not take the connection within the timeout throws TimeoutException.
        /// </summary>
        public static List<string> Send(string pipePath, string request, int connectTimeout = 2000)
        {
            using (var pipe = new NamedPipeClientStream(".", GetPipeName(pipePath), PipeDirection.InOut))
            {
                pipe.Connect(connectTimeout);
                var writer = new StreamWriter(pipe) { AutoFlush = true };
                writer.WriteLine(request);

                var reader = new StreamReader(pipe);
                var status = reader.ReadLine();
                if (status == null)
                {
                    throw new IOException("The product closed the pipe without an answer to " + request + ".");
                }
                if (status.StartsWith("ERROR", StringComparison.Ordinal))
                {
                    throw new InvalidOperationException(status.Substring(5).Trim());
                }

                var lines = new List<string>();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                return lines;
            }
        }

        /// <summary>
        /// "\\.\pipe\a\b" names the pipe "a\b". Path.Combine joins the parts with '/' under Mono,
        /// which is read the same way.
        /// </summary>
        private static string GetPipeName(string pipePath)
        {
            var path = pipePath.Replace('/', '\\');
            return path.StartsWith(PipePrefix, StringComparison.OrdinalIgnoreCase) ? path.Substring(PipePrefix.Length) : path;
        }
    }
}
