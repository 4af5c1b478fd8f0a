namespace RalleZa.Service.Configuration.Helpers
{
    public static class DiskHelper
    {
        /// <summary>
        /// A disk's name without surrounding blanks and closing path separators, the form older
        /// disk limits name a disk by: "C:\" and " C: " both give "C:".
        /// </summary>
        public static string SimplifyDiskName(string name)
        {
            return name?.Trim().TrimEnd('\\', '/');
        }
    }
}
