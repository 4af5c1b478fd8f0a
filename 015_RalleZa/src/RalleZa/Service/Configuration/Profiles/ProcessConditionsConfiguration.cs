namespace RalleZa.Service.Configuration.Profiles
{
    /// <summary>The process conditions of every profile that has process alerts on.</summary>
    public class ProcessConditionsConfiguration
    {
        public bool Enabled { get; set; }

        public ProcessConditionConfiguration[] Conditions { get; set; } = new ProcessConditionConfiguration[0];
    }
}
