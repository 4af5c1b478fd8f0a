using RalleZa.Types.Addons;

namespace RalleZa.Types.Addons.RansomwareProtection
{
    public sealed class RansomwareProtectionCommandType : EnumType
    {
        public static readonly RansomwareProtectionCommandType CLEAR = new RansomwareProtectionCommandType(100, "CLEAR");

        public static readonly RansomwareProtectionCommandType ISOLATE = new RansomwareProtectionCommandType(101, "ISOLATE");

        public static readonly RansomwareProtectionCommandType REVERT_ISOLATION = new RansomwareProtectionCommandType(102, "REVERT_ISOLATION");

        private RansomwareProtectionCommandType(int id, string name)
            : base(id, name)
        {
        }
    }
}
