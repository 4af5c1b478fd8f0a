using System.Collections.Generic;

namespace RalleZa.CloudManagement.Amazon.Types
{
    /// <summary>
    /// The regions the account can use; when they cannot be listed, IsError is set with the reason
    /// and Names stays null.
    /// </summary>
    public class Regions
    {
        public bool IsError { get; internal set; }

        public string ErrorDescription { get; internal set; }

        public List<string> Names { get; internal set; }
    }
}
