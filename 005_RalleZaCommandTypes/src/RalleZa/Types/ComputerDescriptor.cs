namespace RalleZa.Types
{
    /// <summary>Who the computer is in error reports: its identifier and its operating system.</summary>
    public class ComputerDescriptor
    {
        public string Identifier { get; set; }

        public string Description { get; set; }
    }
}
