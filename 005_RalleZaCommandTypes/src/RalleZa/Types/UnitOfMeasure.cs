using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Temperature unit of the hardware values; the metric/imperial and upper-case spellings are
    /// aliases of the same two units.
    /// </summary>
    [DataContract]
    public enum UnitOfMeasure
    {
        [EnumMember]
        Celsius,
        [EnumMember]
        Fahrenheit,
        Metric = Celsius,
        Imperial = Fahrenheit,
        CELSIUS = Celsius,
        Celcius = Celsius
    }
}
