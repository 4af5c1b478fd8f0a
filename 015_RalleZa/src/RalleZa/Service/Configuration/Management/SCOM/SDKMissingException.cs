using System;

namespace RalleZa.Service.Configuration.Management.SCOM
{
    /// <summary>
    /// Thrown when the operations console SDK that the manager connects through is not installed on this computer.
    /// </summary>
    public class SDKMissingException : Exception
    {
        public SDKMissingException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
