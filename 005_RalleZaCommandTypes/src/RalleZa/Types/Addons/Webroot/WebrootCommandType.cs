using RalleZa.Types.Addons;

namespace RalleZa.Types.Addons.Webroot
{
    public sealed class WebrootCommandType : EnumType
    {
        public static readonly WebrootCommandType UNKNOWN = new WebrootCommandType(0, "UNKNOWN");

        public static readonly WebrootCommandType DEEP_SCAN = new WebrootCommandType(100, "DEEP_SCAN");

        public static readonly WebrootCommandType CLEANUP = new WebrootCommandType(101, "CLEANUP");

        public static readonly WebrootCommandType UPDATE = new WebrootCommandType(102, "UPDATE");

        private WebrootCommandType(int id, string name)
            : base(id, name)
        {
        }
    }
}
