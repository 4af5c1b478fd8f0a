/*
 * Escapes text for use inside a JSON string literal and produces ASCII-only output.
 */
using System.Text;

namespace ELLEDEX.Framework.Utils
{
    public class JsonUtils
    {
        /// <summary>
        /// Null input returns null rather than an empty string. Quotes and backslashes get a
        /// backslash in front, and backspace, form feed, newline, carriage return and tab get their
        /// short escapes.
        /// </summary>
        public static string EscapeJson(string s)
        {
            if (s == null)
                return null;

            StringBuilder sb = new StringBuilder();
            foreach (char c in s) 
            {
                switch (c)
                {
                    case '\"':
                        sb.Append("\\\"");
                        break;
                    case '\\':
                        sb.Append("\\\\");
                        break;
                    case '\b':
                        sb.Append("\\b");
                        break;
                    case '\f':
                        sb.Append("\\f");
                        break;
                    case '\n':
                        sb.Append("\\n");
                        break;
                    case '\r':
                        sb.Append("\\r");
                        break;
                    case '\t':
                        sb.Append("\\t");
                        break;
                    default:
                        int i = (int)c;
                        if (i < 32 || i > 127)
                        {
                            sb.AppendFormat("\\u{0:X04}", i);
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
