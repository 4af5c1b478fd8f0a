using System;
using System.IO;
using Newtonsoft.Json.Linq;
using RalleZa.CommandHandlers;
using RalleZa.Service.Configuration.Communication;

namespace RalleZa.Service.Configuration.SystemHandlers.WriteFile
{
    /// <summary>
    /// Writes a file for the server. The arguments are a JSON object
    /// <c>{"Path": "...", "Content": "..."}</c>: the file is created (with its folders) or
    /// replaced and holds Content as UTF-8 text; a relative Path is taken from the agent's working
    /// folder. A missing Path is an error.
    /// </summary>
    public sealed class WriteFileHandler : BaseHandler, IWriteFileHandler
    {
        private readonly IRuntimeSettings runtimeSettings;

        /// <summary>
        /// The request manager is taken as the service hands it to its handlers; writing a file
        /// needs no call to the server, since the trackable command reports the outcome.
        /// </summary>
        public WriteFileHandler(Func<IRequestManager> requestManagerGetter, IRuntimeSettings runtimeSettings)
        {
            this.runtimeSettings = runtimeSettings ?? throw new ArgumentNullException(nameof(runtimeSettings));
        }

        protected override void Handle(string arguments)
        {
            JObject json = JObject.Parse(arguments ?? string.Empty);
            string path = (string)json["Path"];
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("The file to write has no path.", nameof(arguments));
            }

            string fullPath = Path.GetFullPath(Path.Combine(runtimeSettings.WorkingPath, path));
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            File.WriteAllText(fullPath, (string)json["Content"] ?? string.Empty);
        }
    }
}
