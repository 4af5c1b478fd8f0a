namespace RalleZa.Service.Configuration.Management.SecurityCenter
{
    /// <summary>A security product the Windows security center knows of.</summary>
    public abstract class SecurityProduct
    {
        public string Name { get; set; }

        /// <summary>The security center's product state value; null where it keeps none.</summary>
        public int? StatusCode { get; set; }
    }

    public sealed class AntivirusProduct : SecurityProduct
    {
        public bool? Enabled { get; set; }

        /// <summary>Whether the signatures are up to date.</summary>
        public bool? Updated { get; set; }

        public string Version { get; set; }

        public string Manufacturer { get; set; }
    }

    public sealed class FirewallProduct : SecurityProduct
    {
        public string Id { get; set; }

        public bool? Enabled { get; set; }

        /// <summary>Whether the agent can turn it on and off (the firewall built into Windows).</summary>
        public bool CanEdit { get; set; }

        public bool BuiltIn { get; set; }
    }

    public sealed class UserAccessControlProduct : SecurityProduct
    {
        public bool Enabled { get; set; }
    }
}
