/*
 * Builds one URL string from storage credentials, region, bucket, backup name and file and chunk
 * counts.
 */
namespace RalleZa.Service.Backup.OCI
{


    public interface IUrlComposer
    {
        /// <summary>
        /// All arguments are plain values; isCustomOci is passed through as a flag.
        /// </summary>
        string ComposeUrl(
            string accessKeyId,
            string secretKey,
            string region,
            string bucketName,
            string backupName,
            int totalFiles,
            int totalChunks,
            int chunkSize,
            bool isCustomOci);
    }
}
