namespace RalleZa.Types.FileTransfer
{
    public static class Constants
    {
        /// <summary>
        /// Added to a file's name while it is being received.
        /// </summary>
        public const string PartialFileExtension = ".partial";
    }
}
