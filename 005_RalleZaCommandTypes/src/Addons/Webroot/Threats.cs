using System.Collections.Generic;

using RalleZa.CommandTypes.Operations;

namespace RalleZa.CommandTypes.Addons.Webroot
{
    /// <summary>
    /// A collection of threats, oldest first
    /// </summary>
    public class Threats : OperationResult
    {
        /// <summary>
        /// Threats
        /// </summary>
        public List<Threat> Files;
    }
}
