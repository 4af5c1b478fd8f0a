namespace RalleZa.Common.Types
{
    /// <summary>
    /// The decoded agent group token: the server the agent checks in with, the group user name and
    /// the token itself as it is sent on.
    /// </summary>
    public class AgentGroupJWT
    {
        public string JWT { get; set; }

        public string Server { get; set; }

        public string Username { get; set; }
    }
}
