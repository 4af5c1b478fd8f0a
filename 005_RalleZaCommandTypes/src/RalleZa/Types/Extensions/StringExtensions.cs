namespace RalleZa.Types.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// A request's argument list, as <see cref="CommandSettings.DecodeArguments"/> reads it.
        /// </summary>
        public static string[] DecodeArguments(this string arguments)
        {
            return CommandSettings.DecodeArguments(arguments);
        }
    }
}
