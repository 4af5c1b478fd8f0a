/*
 * Appends a command-line argument to a builder, with one space before it unless the builder is
 * still empty.
 */
using System.Linq;
using System.Text;

namespace RalleZa.Discovery.Extensions
{
    internal static class StringBuilderExtensions
    {
        public static StringBuilder AppendCLIArgument(this StringBuilder that, string argument)
        {
            if (that.Length > 0)
            {
                that.Append(" ");
            }

            return that.Append(argument);
        }
    }
}
