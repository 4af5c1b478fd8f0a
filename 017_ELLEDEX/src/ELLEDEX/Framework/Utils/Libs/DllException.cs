/*
 * Exception type that DllWrapper throws, carrying only a message.
 */
using System;

namespace ELLEDEX.Framework.Utils.Libs
{
    public class DllException : Exception
    {
        public DllException(String message)
            : base(message)
        {
        }
    }
}
