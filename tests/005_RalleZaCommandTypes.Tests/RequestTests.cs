using Xunit;

namespace RalleZa.Types.Tests
{
    public class RequestTests
    {
        [Fact]
        public void UnescapeXmlRestoresEveryStringOnceAndAmpersandLast()
        {
            var request = new Request("pc&amp;1", "id", Command.SqlServerQuery, "SELECT a FROM t WHERE x &lt; 3 AND y = &quot;&amp;lt;&quot; &apos;&gt;");
            request.MobileDeviceIdentifier = "phone&gt;";

            request.UnescapeXml();

            Assert.Equal("pc&1", request.ComputerIdentifier);
            Assert.Equal("SELECT a FROM t WHERE x < 3 AND y = \"&lt;\" '>", request.Arguments);
            Assert.Equal("phone>", request.MobileDeviceIdentifier);
        }

        [Fact]
        public void OnlyAQueryRequestYieldsAnAuditLine()
        {
            var (message, query) = new Request("pc", "id", Command.SqlServerQuery, "SELECT 1").GetLogMessageStrings("Agent");
            Assert.Equal("SqlServerQuery SELECT 1", message);
            Assert.Equal("Agent: SELECT 1", query);

            var (plain, none) = new Request("pc", "id", Command.Processes, null).GetLogMessageStrings("Agent");
            Assert.Equal(Request.GetCommandString(Command.Processes), plain);
            Assert.Null(none);
        }

        [Fact]
        public void InputCommandsAndUpkeepAreTold()
        {
            Assert.True(new Request { Command = Command.PluginTextBoxInput }.IsInputCommand());
            Assert.False(new Request { Command = Command.Reboot }.IsInputCommand());
            Assert.True(new Request { Command = Command.NoOperation }.IsServiceRequest());
            Assert.False(new Request { Command = Command.NoOperation }.ShouldWakeUpSystem());
            Assert.True(new Request { Command = Command.Reboot }.ShouldWakeUpSystem());
        }
    }
}
