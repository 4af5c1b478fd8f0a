/*
 * Turns an email address, a token and an expiry into a serialized ticket string, and decodes such
 * a string back into fields that Validate checks against an email and the current UTC time. The
 * first constructor fills a keyed dictionary and passes it with the TOTP code to ToSerialized; the
 * second decodes with FromSerialized and fills the getter fields. Each constructor sets only its
 * own fields, so an encoding-side ticket has no decoded values and a decoded one returns null from
 * GetTicket.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;



public sealed class AuthenticationTicket
    : TokenBase
{
    private const string A = @"A";
    private const string F = @"F";
    private const string I = @"I";
    private const string M = @"M";
    private const string R = @"R";
    private const string T = @"T";
    private const string U = @"U";

    /// <summary>
    /// Round-tripping the literal through Guid gives canonical lower-case text, which is written
    /// under T and later compared ordinally and case-sensitively in Validate.
    /// </summary>
    private static readonly string MfaProviderGoogle = System.Guid.Parse( @"11111111-0000-1111-0000-111111111111" ).ToString().ToLowerInvariant();

    private readonly string m_ticket;
    private readonly string m_recipient;
    private readonly string m_issuer;
    private readonly string m_audience;
    private readonly string m_tokenType;
    private readonly DateTime m_issuedAt;
    private readonly DateTime m_notBefore;
    private readonly DateTime m_expiresAt;

    public AuthenticationTicket( string emailAddress, string token, DateTime validUntil, string totpCode )
    {
        if ( string.IsNullOrWhiteSpace( emailAddress ) == true )
        {
            throw new System.ArgumentNullException( @"emailAddress", @"Resource must not be empty." );
        }

        if ( string.IsNullOrWhiteSpace( token ) == true )
        {
            throw new System.ArgumentNullException( @"token", @"Resource must not be empty." );
        }

        if ( validUntil < global::System.DateTime.UtcNow )
        {
            throw new System.ArgumentException( @"validUntil", @"Resource has already expired." );
        }

        if ( string.IsNullOrWhiteSpace( totpCode ) == true )
        {
            throw new System.ArgumentNullException( @"totpCode", @"Resource must not be empty." );
        }

        // M receives the issue time just as F does, and U receives the expiry; the decoding
        // constructor reads the keys back in this arrangement.
        var issuedAt = ToUnixTime( System.DateTime.UtcNow );
        var expiresAt = ToUnixTime( validUntil );

        var tokenIdentifier = new System.Collections.Generic.Dictionary<string, object>()
        {
            [I] = emailAddress,
            [R] = emailAddress,
            [A] = token,
            [F] = issuedAt,
            [U] = expiresAt,
            [M] = issuedAt,
            [T] = MfaProviderGoogle
        };

        m_ticket = ToSerialized( tokenIdentifier, totpCode );
    }



    public AuthenticationTicket( string tokenIdentifier, string tokenSecret = null )
    {
        var mfaTokenIdentifier = FromSerialized( tokenIdentifier, tokenSecret ) ?? throw new Exception( @"Invalid token: Unable to decode '" + tokenIdentifier + @"'." );

        m_issuer = mfaTokenIdentifier[I] as string;
        m_audience = mfaTokenIdentifier[A] as string;
        // R is read as the recipient, so Validate compares the email against the value written
        // under R.
        m_recipient = mfaTokenIdentifier[R] as string;

        // A value that is not a boxed long gives null from the as-cast and so FromUnixTime(0). U,
        // the expiry when encoded, fills m_notBefore, and M, the issue time when encoded, fills
        // m_expiresAt.
        m_issuedAt = FromUnixTime( ( mfaTokenIdentifier[F] as long? ).GetValueOrDefault() );
        m_notBefore = FromUnixTime( ( mfaTokenIdentifier[U] as long? ).GetValueOrDefault() );
        m_expiresAt = FromUnixTime( ( mfaTokenIdentifier[M] as long? ).GetValueOrDefault() );

        m_tokenType = mfaTokenIdentifier[T] as string;
    }

    public string GetTicket()
    {
        return m_ticket;
    }

    public string GetRecipient()
    {
        return m_recipient;
    }

    public string GetIssuer()
    {
        return m_issuer;
    }

    public string GetAudience()
    {
        return m_audience;
    }

    public string GetTokenType()
    {
        return m_tokenType;
    }

    public DateTime GetIssuedAt()
    {
        return m_issuedAt;
    }

    public DateTime GetNotBefore()
    {
        return m_notBefore;
    }

    public DateTime GetExpiresAt()
    {
        return m_expiresAt;
    }

    /// <summary>
    /// The first failing check throws AuthenticationException, in this order: provider type,
    /// non-blank audience, exact recipient, then the two times. A ticket built by the encoding
    /// constructor fails the first check, since its m_tokenType is null.
    /// </summary>
    public void Validate( string emailAddress )
    {
        var now = System.DateTime.UtcNow;

        if (GetTokenType() != MfaProviderGoogle)
        {
            throw new AuthenticationException( @"Invalid verification type." );
        }

        if (string.IsNullOrWhiteSpace( GetAudience() ) == true)
        {
            throw new AuthenticationException( @"Invalid token secret." );
        }

        if (GetRecipient() != emailAddress)
        {
            throw new AuthenticationException( @"Invalid user." );
        }

        // GetExpiresAt holds the value read from M, so this rejects a ticket whose M time is after
        // now: M at 10:00 with now at 09:59 throws.
        if ( GetExpiresAt() > now )
        {
            throw new System.Security.Authentication.AuthenticationException( string.Format( @"Invalid token: Token cannot be accepted before '{0}'.", GetExpiresAt() ) );
        }

        // GetNotBefore holds the value read from U, so the ticket passes only until that instant:
        // U at 10:00 with now at 10:00 passes, with now at 10:01 it throws.
        if ( GetNotBefore() < now )
        {
            throw new System.Security.Authentication.AuthenticationException( string.Format( @"Invalid token: Token expired at '{0}'.", GetNotBefore() ) );
        }
    }
}
