using RalleZa.Types.Addons;

namespace RalleZa.Types.Addons.OSPatch
{
    public sealed class OSPatchCommandType : EnumType
    {
        public static readonly OSPatchCommandType UNKNOWN = new OSPatchCommandType(0, "UNKNOWN");

        public static readonly OSPatchCommandType RUN = new OSPatchCommandType(100, "RUN");

        public static readonly OSPatchCommandType INSTALL_ADHOC_APP = new OSPatchCommandType(101, "INSTALL_ADHOC_APP");

        private OSPatchCommandType(int id, string name)
            : base(id, name)
        {
        }
    }
}
