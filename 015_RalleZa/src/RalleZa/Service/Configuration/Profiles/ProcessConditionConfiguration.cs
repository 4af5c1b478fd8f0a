using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration.Profiles
{
    public class ProcessConditionConfiguration
    {
        public ProcessCondition ProcessCondition { get; set; }

        public ProfileMetadata Metadata { get; set; }
    }
}
