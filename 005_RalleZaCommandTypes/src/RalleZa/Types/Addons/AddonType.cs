namespace RalleZa.Types.Addons
{
    public sealed class AddonType : EnumType
    {
        public static readonly AddonType WEBROOT = new AddonType(1, "WEBROOT");

        public static readonly AddonType OS_PATCH = new AddonType(2, "OS_PATCH");

        public static readonly AddonType BITDEFENDER = new AddonType(3, "BITDEFENDER");

        public static readonly AddonType RANSOMWARE_PROTECTION = new AddonType(4, "RANSOMWARE_PROTECTION");

        public static readonly AddonType EDR = new AddonType(5, "EDR");

        private AddonType(int id, string name)
            : base(id, name)
        {
        }
    }
}
