using System;

namespace RalleZa.Service.Configuration.Management.ERA
{
    /// <summary>
    /// Thrown when the antivirus console's API that the manager connects through is not installed on this computer.
    /// </summary>
    public class ERAMissingAPIException : Exception
    {
        public ERAMissingAPIException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
