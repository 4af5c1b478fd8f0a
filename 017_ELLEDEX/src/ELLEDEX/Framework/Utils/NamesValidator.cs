/*
 * Checks and repairs identifier-like names. The Correct* methods trim the text, keep only ASCII
 * letters, digits and '_' (plus '.' or ' ' in the Leave variants), and put '_' in front when the
 * first kept character is a digit. The IsValid* methods accept a name only when it is non-blank,
 * not a reserved word (IsValidLeaveReservedWordsAndDots skips this check), and unchanged by the
 * matching Correct* method. Reserved words are compared without regard to case.
 */
namespace ELLEDEX.Framework.Utils
{
    public class NamesValidator
    {
        /// <summary>
        /// Public and mutable, so changes made to it affect every reserved-word check. Entries are
        /// lowercased before comparing, so "Boolean" and "boolean" match the same names.
        /// </summary>
        public static string[] reservedWords = new string[] {
                "byte", "short", "int", "long", "float", "double", "boolean", "char", "void", "null", "signed",
                "unsigned", "true", "false", "break", "case", "continue", "default", "do", "else", "for", "goto", "if",
                "return", "switch", "while", "auto", "Boolean", "const", "delete", "enum", "extern", "new", "register",
                "static", "struct", "typedef", "union", "virtual", "volatile", "this", "all", "any", "ascending",
                "by", "descending", "from", "group" };

        /// <summary>
        /// Trims, drops invalid characters and prefixes '_' when the first kept character is a
        /// digit, so " 9a-b " gives "_9ab" and "-9" gives "_9". Input with no valid characters
        /// gives "".
        /// </summary>
        public static string CorrectField(string field)
        {
            string buffer = string.Empty;

            field = field.Trim();

            int count = 0;

            for (int i = 0; i < field.Length; i++)
            {
                if (IsValidCharacter(field[i]))
                {
                    // count counts kept characters only, so the digit check looks at the first
                    // kept character, not the first character of the input.
                    if (count == 0)
                    {
                        if (IsNumericCharacter(field[i]))
                        {
                            buffer += "_" + field[i].ToString();
                        }
                        else
                        {
                            buffer += field[i].ToString();
                        }
                    }

                    if (count > 0)
                    {
                        buffer += field[i].ToString();
                    }

                    count++;
                }
            }

            if (buffer.Length == 0)
                return buffer = string.Empty; ;

            return buffer;
        }

        /// <summary>
        /// A maxLength below 1 gives "". If correcting changes the length, the corrected text goes
        /// through once more; this second pass leaves it unchanged, and the result is then cut to
        /// maxLength. For (" 9a-b ", 3), the length goes from 6 to 4 with "_9ab", the second pass
        /// keeps "_9ab", and the result is "_9a".
        /// </summary>
        public static string CorrectField(string field, int maxLength)
        {
            if (maxLength < 1)
                return string.Empty;

            int startLength = field.Length;
            field = CorrectField(field);

            if (startLength != field.Length)
            {
                return CorrectField(field, maxLength);
            }

            if (field.Length > maxLength)
            {
                field = field.Substring(0, maxLength);
            }

            return field;
        }

        /// <summary>
        /// Rejects reserved words and anything correction would change, so "int" fails, "a b" fails
        /// because it corrects to "ab", and " a" fails because trimming changes it.
        /// </summary>
        public static bool IsValid(string field)
        {
            if (field == null)
                return false;

            if (field.Trim().Length == 0)
                return false;

            if (IsReservedWord(field))
                return false;

            return field == CorrectField(field);
        }

        public static bool IsValidCollectionType(string field)
        {
            if (field == null)
                return false;

            if (field.Trim().Length == 0)
                return false;

            //replace Collections. and pre-fixes, in order to allow the dot (.)
            field = field.Replace("Collections.", (string)null);
            field = field.Replace("Collections.Abstract.", (string)null);

            // Dots stay allowed and reserved words are not rejected, so "Collections.Abstract.Map"
            // becomes "Abstract.Map" and is accepted.
            return IsValidLeaveReservedWordsAndDots(field);
        }

        /// <summary>
        /// Like IsValidLeaveDots, but reserved words pass, so "int" is accepted here.
        /// </summary>
        public static bool IsValidLeaveReservedWordsAndDots(string field)
        {
            if (field == null)
                return false;

            if (field.Trim().Length == 0)
                return false;

            return field == CorrectFieldLeaveDots(field);
        }

        /// <summary>
        /// Dots are accepted anywhere, so "a..b" and ".a" pass. Reserved words still fail, and so
        /// does "1.a", because correction prefixes it with '_'.
        /// </summary>
        public static bool IsValidLeaveDots(string field)
        {
            if (field == null)
                return false;

            if (field.Trim().Length == 0)
                return false;

            if (IsReservedWord(field))
                return false;

            return field == CorrectFieldLeaveDots(field);
        }

        /// <summary>
        /// Inner spaces are accepted, but leading or trailing spaces fail because
        /// CorrectFieldLeaveSpace trims them away.
        /// </summary>
        public static bool IsValidLeaveSpace(string field)
        {
            if (field == null)
                return false;

            if (field.Trim().Length == 0)
                return false;

            if (IsReservedWord(field))
                return false;

            return field == CorrectFieldLeaveSpace(field);
        }

        public static string CorrectFieldLeaveDots(string field)
        {
            string buffer = string.Empty;

            field = field.Trim();

            int count = 0;

            for (int i = 0; i < field.Length; i++)
            {
                if (IsValidCharacter(field[i], new char[] { '.' }))
                {
                    if (count == 0)
                    {
                        if (IsNumericCharacter(field[i]))
                        {
                            buffer += "_" + field[i].ToString();
                        }
                        else
                        {
                            buffer += field[i].ToString();
                        }
                    }

                    if (count > 0)
                    {
                        buffer += field[i].ToString();
                    }

                    count++;
                }
            }

            if (buffer.Length == 0)
                return string.Empty; ;

            return buffer;
        }

        public static string CorrectFieldLeaveSpace(string field)
        {
            string buffer = string.Empty;

            field = field.Trim();

            int count = 0;

            for (int i = 0; i < field.Length; i++)
            {
                if (IsValidCharacter(field[i], new char[] { ' ' }))
                {
                    if (count == 0)
                    {
                        if (IsNumericCharacter(field[i]))
                        {
                            buffer += "_" + field[i].ToString();
                        }
                        else
                        {
                            buffer += field[i].ToString();
                        }
                    }

                    if (count > 0)
                    {
                        buffer += field[i].ToString();
                    }

                    count++;
                }
            }

            if (buffer.Length == 0)
                return buffer = string.Empty; ;

            return buffer;
        }

        public static bool IsValidCharacter(char c)
        {
            return IsValidCharacter(c, null);
        }

        /// <summary>
        /// Only ASCII letters and digits count as letters and digits, so 'é' is rejected.
        /// exceptions may be null.
        /// </summary>
        public static bool IsValidCharacter(char c, char[] exceptions)
        {
            if (IsAlphaCharacter(c))
                return true;

            if (IsNumericCharacter(c))
                return true;

            if (c == '_')
                return true;

            if (exceptions != null)
            {
                for (int i = 0; i < exceptions.Length; i++)
                {
                    if (c == exceptions[i])
                        return true;
                }
            }

            return false;
        }

        public static bool IsAlphaCharacter(char c)
        {
            if (c >= /*97*/'a' && c <= /*122*/'z')
                return true;

            if (c >= /*65*/'A' && c <= /*90*/'Z')
                return true;

            return false;
        }

        public static bool IsNumericCharacter(char c)
        {
            if (c >= /*48*/'0' && c <= /*57*/'9')
                return true;

            return false;
        }

        /// <summary>
        /// Uppercases only the first character and leaves the rest as it is, so "fooBar" gives
        /// "FooBar". Text of length 0 or 1 is lowercased instead, so "A" gives "a".
        /// </summary>
        public static string ToPropper(string name)
        {
            if (name.Length <= 1)
                return name.ToLower();

            return name.Substring(0, 1).ToUpper() + name.Substring(1);
        }

        /// <summary>
        /// Linear scan that compares lowercased forms, so "INT" and "Int" both count as reserved.
        /// </summary>
        public static bool IsReservedWord(string name)
        {
            foreach (string s in reservedWords)
            {
                if (s.ToLower() == name.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts only ASCII digits, so "" and "-1" are false and "1.5" is false as well.
        /// </summary>
        public static bool IsNumeric(string name)
        {
            if (name.Length == 0)
                return false;

            for (int i = 0; i < name.Length; i++)
            {
                if (!IsNumericCharacter(name[i]))
                    return false;
            }
            return true;
        }
    }
}
