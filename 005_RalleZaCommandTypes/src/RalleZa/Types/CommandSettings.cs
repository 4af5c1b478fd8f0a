using System;
using System.Globalization;

namespace RalleZa.Types
{
    /// <summary>
    /// The argument list of a request: values joined by '|'. A separator may also arrive as
    /// <see cref="Constants.RequestArgumentsSeparatorRaw"/>.
    /// </summary>
    public static class CommandSettings
    {
        public static string EncodeArguments(object[] arguments)
        {
            if (arguments == null)
            {
                return string.Empty;
            }
            string[] values = new string[arguments.Length];
            for (int i = 0; i < arguments.Length; i++)
            {
                values[i] = Convert.ToString(arguments[i], CultureInfo.InvariantCulture);
            }
            return string.Join(Constants.RequestArgumentsSeparatorEncoded, values);
        }

        /// <summary>
        /// No arguments (null or empty) is an empty list.
        /// </summary>
        public static string[] DecodeArguments(string arguments)
        {
            if (string.IsNullOrEmpty(arguments))
            {
                return new string[0];
            }
            return arguments.Replace(Constants.RequestArgumentsSeparatorRaw, Constants.RequestArgumentsSeparatorEncoded)
                .Split(new[] { Constants.RequestArgumentsSeparatorEncoded }, StringSplitOptions.None);
        }
    }
}
