namespace RalleZa.Service.Communication.Models
{
    /// <summary>
    /// A message between the agent and its FIPS proxy, sent as JSON with snake_case names; Type
    /// says which message it is ("Init" from the proxy, "Configure" from the agent).
    /// </summary>
    public class FipsMessageBase
    {
        public string Type { get; set; }
    }
}
