using System;

namespace RalleZa.Service.Configuration.Native.Flags
{
    /// <summary>
    /// Values the local group policy object takes.
    /// </summary>
    internal static class GpoFlags
    {
        /// <summary>
        /// The registry client-side extension, named when a policy's registry settings are saved.
        /// </summary>
        public static readonly Guid RegistryExtension = new Guid("35378EAC-683F-11D2-A89A-00C04FBBCFA2");
    }
}
