namespace RalleZa.Service.Communication.Models
{
    /// <summary>A FIPS proxy message with its data.</summary>
    public class FipsMessage<TData> : FipsMessageBase
    {
        public TData Data { get; set; }
    }
}
