namespace RalleZa.Types.Addons
{
    public sealed class AddonCommandType : EnumType
    {
        public static readonly AddonCommandType UNKNOWN = new AddonCommandType(0, "UNKNOWN");

        public static readonly AddonCommandType INSTALL = new AddonCommandType(1, "INSTALL");

        public static readonly AddonCommandType UNINSTALL = new AddonCommandType(2, "UNINSTALL");

        public static readonly AddonCommandType CHANGE_SETTINGS = new AddonCommandType(3, "CHANGE_SETTINGS");

        public static readonly AddonCommandType UPDATE_LICENSE = new AddonCommandType(4, "UPDATE_LICENSE");

        public static readonly AddonCommandType REBOOT = new AddonCommandType(5, "REBOOT");

        public static readonly AddonCommandType REPAIR = new AddonCommandType(6, "REPAIR");

        public static readonly AddonCommandType EVENT_COMMAND = new AddonCommandType(7, "EVENT_COMMAND");

        private AddonCommandType(int id, string name)
            : base(id, name)
        {
        }
    }
}
