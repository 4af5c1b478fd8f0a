/*
 * Read-only record of a computer's name, group and maintenance flag, all set once in the
 * constructor and accepted without null checks.
 */
namespace RalleZa.Client
{
    public class ComputerInfo
    {
        private string name;
        private string group;
        private bool inMaintenanceMode;

        public string Name { get { return this.name; } }
        public string Group { get { return this.group; } }
        public bool InMaintenanceMode { get { return this.inMaintenanceMode; } }

        public ComputerInfo(string name, string group, bool inMaintenanceMode) { this.name = name; this.group = group; this.inMaintenanceMode = inMaintenanceMode; }     
    }
}
