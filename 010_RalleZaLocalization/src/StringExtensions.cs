using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RalleZa.Localization
{
    /// <summary>
    /// Provides extension methods for the String.
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>
        /// N.B. The opt indices must match the parameter ones. {0|OPT}, {1|OPT}, {2|OPT}...
        /// </summary>
        /// <returns>Formatted string with optionals</returns>
        public static string FormatOpt(this string template, string optional, params object[] parameters)
        {
            StringBuilder result = new StringBuilder();
            int idxStart = 0;
            bool braceOpen = false;

            // Reversing before stacking puts the first parameter on top, so placeholders take
            // values in the order they appear. The digits inside the braces are never read.
            Stack<object> reverse = new Stack<object>(Enumerable.Reverse(parameters));

            for (var i = 0; i < template.Length; i++)
            {
                var c = template[i];

                if (c == '{')
                {
                    braceOpen = true;
                    idxStart = result.Length;
                }
                else if (braceOpen && c == '}')
                {
                    braceOpen = false;

                    // Once the values run out, every later placeholder gets optional. For example,
                    // "{0} of {1}" with ("3") and "?" gives "3 of ?".
                    var param = reverse.Count > 0 ? reverse.Pop() : optional;
                    var len = (result.Length - idxStart);
                    result.Remove(idxStart, len);
                    result.Append(param);

                    // Skip closing brace
                    continue;
                }

                // if it's a non-digit character after an open brace i.e. {1!}
                else if (braceOpen && !char.IsDigit(c))
                {
                    // A non-digit keeps the brace and its text as literal output.
                    braceOpen = false;
                }

                result.Append(c);
            }

            return result.ToString();
        }
    }
}
