namespace RalleZa.Types
{
    /// <summary>
    /// How a Windows service starts, as its registry value Start gives it (2 automatic, 3 manual,
    /// 4 disabled); Unknown for a service that has no such value.
    /// </summary>
    public sealed class ServiceStartupType
    {
        public static readonly ServiceStartupType Automatic = new ServiceStartupType(2, "Automatic");
        public static readonly ServiceStartupType Manual = new ServiceStartupType(3, "Manual");
        public static readonly ServiceStartupType Disabled = new ServiceStartupType(4, "Disabled");
        public static readonly ServiceStartupType Unknown = new ServiceStartupType(-1, "Unknown");

        private ServiceStartupType(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public static ServiceStartupType Parse(int id)
        {
            foreach (ServiceStartupType type in new[] { Automatic, Manual, Disabled })
            {
                if (type.Id == id)
                {
                    return type;
                }
            }
            return Unknown;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
