using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace ELLEDEX.Framework.Utils.Tests
{
    public class DataTests
    {
        public class Sample
        {
            public string Name;
            public int Count;
        }

        [Fact]
        public void XmlUtilsSerializeCleanAndEscape()
        {
            Sample back = XmlUtils.DeserializeObject<Sample>(XmlUtils.SerializeObject(new Sample { Name = "a<b", Count = 3 }));
            Assert.Equal("a<b", back.Name);
            Assert.Equal(3, back.Count);

            Assert.Equal("ab\tc", XmlUtils.ValidateXml("a&#1;b\t\u0001c"));
            Assert.Equal("a&#9;&#10;&#13;b", XmlUtils.ValidateXml("a&#9;&#10;&#11;&#13;b"));
            Assert.Equal("&lt;a href=&quot;x&quot;&gt;&amp;&apos;", XmlUtils.EscapeXML("<a href=\"x\">&'"));
            Assert.Equal("&lt;", XmlUtils.UnescapeXML("&amp;lt;"));
            Assert.Throws<ArgumentNullException>(() => XmlUtils.DeserializeObject<Sample>(new byte[0]));
        }

        [Fact]
        public void JsonUtilsEscapesQuotesControlAndNonAsciiCharacters()
        {
            Assert.Equal("a\\\"b\\\\\\n\\u00E9\\u0001", JsonUtils.EscapeJson("a\"b\\\n\u00e9\u0001"));
            Assert.Null(JsonUtils.EscapeJson(null));
        }

        [Fact]
        public void UnixTimestampConvertsBothWays()
        {
            var utc = new DateTime(1970, 1, 2, 0, 0, 1, DateTimeKind.Utc).AddMilliseconds(900);
            Assert.Equal(86401, UnixTimestamp.FromDateTime(utc).Timestamp);
            Assert.Equal(86401, UnixTimestamp.FromDateTime(utc.ToLocalTime()).Timestamp);

            DateTime back = new UnixTimestamp(86400).ToDateTime();
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), back);
            Assert.Equal(DateTimeKind.Utc, back.Kind);
        }

        [Fact]
        public void NamesValidatorCorrectsAndRejectsNames()
        {
            Assert.Equal("_1ab", NamesValidator.CorrectField(" 1a-b "));
            Assert.Equal("_1a", NamesValidator.CorrectField(" 1a-b ", 3));
            Assert.True(NamesValidator.IsValid("name_1"));
            Assert.False(NamesValidator.IsValid("INT"));
            Assert.False(NamesValidator.IsValid("1name"));
            Assert.True(NamesValidator.IsValidLeaveDots("a.b"));
            Assert.False(NamesValidator.IsValid("a.b"));
            Assert.True(NamesValidator.IsValidLeaveSpace("first name"));
        }

        [Fact]
        public void VersionInfoComparesPartByPart()
        {
            Assert.False(VersionInfo.IsUpToDate("1.2.3.4", "1.2.3.5"));
            Assert.True(VersionInfo.IsUpToDate("1.3.0.0", "1.2.9.9"));
            Assert.False(VersionInfo.IsUpToDate("1.2.9.9", "2.0.0.0"));
            Assert.True(VersionInfo.IsUpToDate("1.2.3.4", "1.2.3.4"));
            // A version that does not parse counts as 1.0.0.0.
            Assert.Equal(new Version(1, 0, 0, 0), VersionInfo.GetVersion("not a version"));
            Assert.False(VersionInfo.IsUpToDate("", "1.0.0.1"));
        }

        [Fact]
        public void DateTimeStringSpellsOutDurations()
        {
            Assert.Equal("1 day 1 hour 1 minute", DateTimeString.ToDayHourMinuteString(90061));
            Assert.Equal("0 days 0 hours 1 minute 1 second", DateTimeString.ToDayHourMinuteSecondString(61));
            Assert.Equal("2 days 0 hours 0 minutes", DateTimeString.ToDayHourMinuteStringFromInt64(172800));
            Assert.Equal("1 hour 1 minute", DateTimeString.ToDayHourMinuteStringFromInt64(3660, false));
            Assert.Equal("1 day - 2 hours", DateTimeString.ToSimpleDayMinuteHourSecondString(93600));
            Assert.Equal("1 day 2 hours,  3 minutes,  4 seconds", DateTimeString.ToSimpleDayMinuteHourSecondString(93784));
            Assert.Equal("less than a second", DateTimeString.ToSimpleDayMinuteHourSecondString(0));
            Assert.Equal(string.Empty, DateTimeString.ToDayHourMinuteString(0));
        }

        [Fact]
        public void HardwareIdIsAStableMd5()
        {
            string id = HardwareID.UniqueHardwareID;
            Assert.Matches("^[0-9A-F]{32}$", id);
            Assert.Equal(id, HardwareID.UniqueHardwareID);
        }

        [Fact]
        public void RequestAnalyzerRefusesRequestsOverTheRule()
        {
            var refused = new List<string>();
            using (var analyzer = new RequestAnalyzer("test", new List<RequestAnalyzer.RequestRule>
                {
                    new RequestAnalyzer.RequestRule(60, 2),
                    new RequestAnalyzer.RequestRule(3600, 3)
                }, false))
            {
                analyzer.OnInvalidRequest += (name, rule, key, ip) => refused.Add(name + " " + key + " " + ip + " " + rule);

                Assert.True(analyzer.ValidateRequest("client-a", "127.0.0.1"));
                Assert.True(analyzer.ValidateRequest("client-a", "127.0.0.1"));
                Assert.False(analyzer.ValidateRequest("client-a", "127.0.0.1"));
                Assert.True(analyzer.ValidateRequest("client-b"));
                Assert.False(analyzer.IsValidRequest(" "));

                analyzer.Clear("client-a");
                Assert.True(analyzer.IsValidRequest("client-a"));
            }
            Assert.Equal(new[] { "test client-a 127.0.0.1 Max 2 requests every 60 seconds" }, refused);
        }

        [Fact]
        public void EncryptionRoundTripsWithThePasswordOnly()
        {
            string text = "<events><e id=\"1\">\u00e9</e></events>";
            string first = Encryption.Encrypt(text, "ticket.xml");
            string second = Encryption.Encrypt(text, "ticket.xml");

            Assert.NotEqual(first, second);
            Assert.Equal(text, Encryption.Decrypt(first, "ticket.xml"));
            Assert.Equal(text, Encryption.Decrypt(Encryption.Encrypt(text)));

            string wrong = null;
            try
            {
                wrong = Encryption.Decrypt(first, "other");
            }
            catch (CryptographicException)
            {
            }
            Assert.NotEqual(text, wrong);
        }

        [Fact]
        public void HashesAreHexOfTextAndSalt()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Encryption.HashStringMD5("abc"));
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Encryption.HashStringSHA1("ab", "c"));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Encryption.HashStringSHA256("a", "bc"));
            Assert.Equal("ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f",
                Encryption.HashStringSHA512("abc", null));
        }
    }
}
