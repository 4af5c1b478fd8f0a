using RalleZa.Types.Addons;

namespace RalleZa.Types.Addons.Bitdefender
{
    public sealed class BitdefenderCommandType : EnumType
    {
        public static readonly BitdefenderCommandType UNKNOWN = new BitdefenderCommandType(0, "UNKNOWN");

        public static readonly BitdefenderCommandType QUICK_SCAN = new BitdefenderCommandType(100, "QUICK_SCAN");

        public static readonly BitdefenderCommandType FULL_SCAN = new BitdefenderCommandType(101, "FULL_SCAN");

        public static readonly BitdefenderCommandType UPDATE = new BitdefenderCommandType(102, "UPDATE");

        private BitdefenderCommandType(int id, string name)
            : base(id, name)
        {
        }
    }
}
