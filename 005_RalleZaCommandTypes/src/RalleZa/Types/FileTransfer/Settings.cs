namespace RalleZa.Types.FileTransfer
{
    public static class Settings
    {
        /// <summary>
        /// The name an upload of several paths (or of a folder), zipped into one archive, is sent under.
        /// </summary>
        public const string ActionsDir = "Files.zip";
    }
}
