using System;
using System.Collections.Generic;
using JWT;
using RalleZa.Types.Exceptions;
using Xunit;

namespace PCMonitorManager.Tests
{
    public class JwtTests
    {
        [Fact]
        public void JwtHelper_RoundTripsAPayloadAndRefusesAnotherKeyOrAChangedPayload()
        {
            Dictionary<string, object> payload = new Dictionary<string, object> { { "sub", "agent-7" }, { "n", 5 } };
            string token = JwtHelper.EncodeWithSecretString(payload, "secret", JwtHashAlgorithm.HS512);

            IDictionary<string, object> decoded = (IDictionary<string, object>)JwtHelper.DecodeToObject(token, "secret", true);
            Assert.Equal("agent-7", decoded["sub"]);
            Assert.Equal(5L, decoded["n"]);

            Assert.Throws<AgentException>(() => JwtHelper.DecodeString(token, "other", true));
            string[] parts = token.Split(new[] { StringLookup.Get(-1110265926) }, StringSplitOptions.None);
            string changed = parts[0] + StringLookup.Get(-1110265926) + JwtHelper.Base64UrlEncodeBytes(System.Text.Encoding.UTF8.GetBytes("{\"sub\":\"admin\"}")) + StringLookup.Get(-1110265926) + parts[2];
            Assert.Throws<AgentException>(() => JwtHelper.DecodeString(changed, "secret", true));
            // Without verification the changed payload is read as it stands.
            Assert.Contains("admin", JwtHelper.DecodeString(changed, "secret", false));
        }

        [Fact]
        public void JwtHelper_RefusesAnExpiredTokenAndOneNotYetValid()
        {
            long now = TokenBase.ToUnixTime(DateTime.UtcNow);
            string expired = JwtHelper.EncodeWithSecretString(new Dictionary<string, object> { { "exp", now - 10 } }, "secret", JwtHashAlgorithm.HS256);
            string early = JwtHelper.EncodeWithSecretString(new Dictionary<string, object> { { "nbf", now + 600 } }, "secret", JwtHashAlgorithm.HS256);
            string valid = JwtHelper.EncodeWithSecretString(new Dictionary<string, object> { { "exp", now + 600 } }, "secret", JwtHashAlgorithm.HS256);

            Assert.Throws<ExpiredException>(() => JwtHelper.DecodeString(expired, "secret", true));
            Assert.Throws<AgentException>(() => JwtHelper.DecodeString(early, "secret", true));
            Assert.Contains((now + 600).ToString(), JwtHelper.DecodeString(valid, "secret", true));
        }

        [Fact]
        public void ScopedToken_ReadsBackWhatItWroteForItsAudience()
        {
            ScopedToken written = new ScopedToken(3, "computer-1", null, "dashboard", "manager", "settings", "n-1", true, false, true, "key");

            ScopedToken read = new ScopedToken("dashboard", written.GetToken(), "key");

            Assert.Equal(3, read.GetVersion());
            Assert.Equal("computer-1", read.GetSubject());
            Assert.Null(read.GetLimit());
            Assert.Equal("manager", read.GetIssuer());
            Assert.Equal("settings", read.GetScope());
            Assert.Equal("n-1", read.GetNonce());
            Assert.True(read.GetIsRenewable());
            Assert.False(read.GetIsRevocable());
            Assert.True(read.GetIsSingleUse());
        }

        [Fact]
        public void AuthenticationTicket_ReadBackWithItsKeyValidatesForItsEmail()
        {
            string ticket = new AuthenticationTicket("user@example.com", "token-1", DateTime.UtcNow.AddMinutes(10), "totp-key").GetTicket();

            AuthenticationTicket read = new AuthenticationTicket(ticket, "totp-key");

            read.Validate("user@example.com");
        }

        [Fact]
        public void ScopedToken_RefusesAnotherAudienceKeyOrText()
        {
            string token = new ScopedToken(1, "computer-1", 10, "dashboard", "manager", "settings", "n-1", false, false, false, "key").GetToken();

            Assert.Throws<Exception>(() => new ScopedToken("web", token, "key"));
            Assert.Equal(JWTErrorCodes.SignatureVerification, Assert.Throws<UnauthorizedException>(() => new ScopedToken(token, "other")).ErrorCode);
            Assert.Equal(JWTErrorCodes.IncorrectJwt, Assert.Throws<UnauthorizedException>(() => new ScopedToken("not a token", "key")).ErrorCode);
            Assert.Throws<ArgumentNullException>(() => new ScopedToken(1, "computer-1", 10, "dashboard", "manager", "settings", "n-1", false, false, false, " "));
            // Without a key the token is read unverified.
            Assert.Equal(10, new ScopedToken(token).GetLimit());
        }
    }
}
