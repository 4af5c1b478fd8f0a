namespace RalleZa.Types
{
    /// <summary>
    /// Kind of a hardware sensor value; the upper-case spellings and Load are aliases.
    /// </summary>
    public enum HardwareValueType
    {
        Temperature,
        Percentage,
        TEMPERATURE = Temperature,
        PERCENTAGE = Percentage,
        Load = Percentage
    }
}
