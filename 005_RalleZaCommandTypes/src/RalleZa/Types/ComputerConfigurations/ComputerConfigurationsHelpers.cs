using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using RalleZa.Types.Profiles;

namespace RalleZa.Types.ComputerConfigurations
{
    public static class ComputerConfigurationsHelpers
    {
        /// <summary>
        /// Packs the agent's active profile settings for the server: the settings as JSON, gzipped,
        /// with a SHA-256 hash of the JSON. The hash is Item2, so an unchanged configuration is
        /// recognised without sending it.
        /// </summary>
        public static Tuple<ComputerConfigurationModel, string> GetCompressedConfigurations(ProfileSettings[] settings, string computerIdentifier)
        {
            var json = JsonConvert.SerializeObject(settings ?? new ProfileSettings[0], new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects });
            byte[] raw = Encoding.UTF8.GetBytes(json);

            string hash;
            using (var sha = SHA256.Create())
            {
                hash = BitConverter.ToString(sha.ComputeHash(raw)).Replace("-", string.Empty);
            }

            byte[] compressed;
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(raw, 0, raw.Length);
                }

                compressed = output.ToArray();
            }

            var model = new ComputerConfigurationModel
            {
                ComputerIdentifier = computerIdentifier,
                Configurations = compressed,
                Hash = hash
            };
            return Tuple.Create(model, hash);
        }
    }
}
