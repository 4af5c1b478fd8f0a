/*
 * Framework exception for utility code that adds a critical flag. Each message and inner-exception
 * form comes with and without the flag. Forms taking only an inner exception use the fixed message
 * "Utility Exception".
 */
using System;
using System.Runtime.CompilerServices;

namespace ELLEDEX.Framework.Utils
{
    #region UtilsException
    [Serializable]
    public sealed class UtilsException : Common.FrameworkException
    {
        private bool _Critical;

        public UtilsException() : base() { }
        public UtilsException(bool critical) : base() { _Critical = critical; }

        public UtilsException(Exception ex) : base("Utility Exception", ex) { }
        public UtilsException(Exception ex, bool critical) : base("Utility Exception", ex) { _Critical = critical; }

        public UtilsException(string message) : base(message) { }
        public UtilsException(string message, bool critical) : base(message) { _Critical = critical; }

        public UtilsException(string message, Exception innerException) : base(message, innerException) { }
        public UtilsException(string message, Exception innerException, bool critical) : base(message, innerException) { _Critical = critical; }

        #region Properties
        /// <summary>
        /// False unless a constructor was given true. Overrides the base class's Critical property.
        /// </summary>
        public override bool Critical
        {
            get
            {
                return _Critical;
            }
        }
        #endregion
    }
    #endregion
}
