using System;

namespace RalleZa.Types
{
    /// <summary>
    /// The optional modules the agent and the manager download from the server: a class-style
    /// enum whose instances are the static fields below, equal by name.
    /// </summary>
    public sealed class ServerModuleType
    {
        public static readonly ServerModuleType Amazon = new ServerModuleType("Amazon");
        public static readonly ServerModuleType Bitdefender = new ServerModuleType("Bitdefender");
        public static readonly ServerModuleType BitdefenderRMM = new ServerModuleType("BitdefenderRMM");
        public static readonly ServerModuleType DeploymentService = new ServerModuleType("DeploymentService");
        public static readonly ServerModuleType ERA = new ServerModuleType("ERA");
        public static readonly ServerModuleType LoginProvider = new ServerModuleType("LoginProvider");
        public static readonly ServerModuleType RansomwareProtection = new ServerModuleType("RansomwareProtection");
        public static readonly ServerModuleType RemoteControlAgent = new ServerModuleType("RemoteControlAgent");
        public static readonly ServerModuleType SMClient = new ServerModuleType("SMClient");
        public static readonly ServerModuleType SQLServer = new ServerModuleType("SQLServer");
        public static readonly ServerModuleType StorageCraft = new ServerModuleType("StorageCraft");
        public static readonly ServerModuleType VMware = new ServerModuleType("VMware");
        public static readonly ServerModuleType WSUS = new ServerModuleType("WSUS");
        public static readonly ServerModuleType Webroot = new ServerModuleType("Webroot");
        public static readonly ServerModuleType WebrootInstaller = new ServerModuleType("WebrootInstaller");

        private ServerModuleType(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            ServerModuleType other = obj as ServerModuleType;
            return other != null && string.Equals(other.Name, Name, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return StringComparer.Ordinal.GetHashCode(Name);
        }

        public static bool operator ==(ServerModuleType left, ServerModuleType right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(ServerModuleType left, ServerModuleType right)
        {
            return !(left == right);
        }
    }
}
