/*
 * Builds or reads a serialized set of access fields. The first constructor stores the given
 * values, gathers them into a dictionary and passes it with the key to ToSerialized. The string
 * constructors run FromSerialized on a saved token and rebuild each field, throwing when a
 * required entry is missing or malformed. The audience-checking constructor runs the plain read
 * first and then compares audiences. The accessors only return stored fields, and GetToken returns
 * the serialized form.
 */
using System;
using System.Collections.Generic;

#region ===> ScopedToken
public sealed class ScopedToken : TokenBase {

  private readonly string m_token;
  private readonly int? m_version;
  private readonly string m_subject;
  private readonly int? m_limit;
  private readonly string m_audience;
  private readonly string m_issuer;
  private readonly string m_scope;
  private readonly string m_nonce;
  private readonly bool m_isRenewable;
  private readonly bool m_isRevocable;
  private readonly bool m_isSingleUse;

  #region ---> Constructors

  /// <summary>
  /// Constructor for new instances.
  /// </summary>
  public ScopedToken(int version, string subject, int? limit, string audience, string issuer, string scope, string nonce, bool isRenewable, bool isRevocable, bool isSingleUse, string key) {
    // A blank or whitespace-only key is rejected before any field is set, because the key is
    // passed to ToSerialized to produce m_token.
    if (string.IsNullOrWhiteSpace(key))
      throw new ArgumentNullException(StringLookup.Get(-1110268704), StringLookup.Get(-1110268683));

    m_version = version;
    m_subject = subject;
    m_limit = limit;
    m_audience = audience;
    m_issuer = issuer;
    m_scope = scope;
    m_nonce = nonce;
    m_isRenewable = isRenewable;
    m_isRevocable = isRevocable;
    m_isSingleUse = isSingleUse;

    // The version is written as text and parsed back with int.Parse. The limit is written as the
    // nullable value itself, so a null limit becomes a null entry, which the read constructor
    // leaves as a null m_limit.
    var temp = new Dictionary<string, object> {
      { StringLookup.Get(-1110268396), version.ToString() },
      { StringLookup.Get(-1110267856), subject },
      { StringLookup.Get(-1110268709), limit },
      { StringLookup.Get(-1110267858), audience },
      { StringLookup.Get(-1110268588), issuer },
      { StringLookup.Get(-1110268578), scope },
      { StringLookup.Get(-1110269137), nonce },
      { StringLookup.Get(-1110269130), isRenewable },
      { StringLookup.Get(-1110269128), isRevocable },
      { StringLookup.Get(-1110269182), isSingleUse }
    };

    m_token = this.ToSerialized(temp, key);
    m_limit = limit;
  }

  /// <summary>
  /// Constructor for a saved token that must belong to the expected audience.
  /// </summary>
  public ScopedToken(string expectedAudience, string token, string key) : this(token, key) {
    // Runs after the chained constructor has filled every field. The comparison is ordinal, so an
    // audience that differs only in case also throws.
    if (GetAudience() != expectedAudience)
      throw new Exception(StringLookup.Get(-1110269161));
  }

  /// <summary>
  /// Constructor for a saved token.
  /// </summary>
  public ScopedToken(string token, string key = null) {
    var temp = this.FromSerialized(token, key);

    if (temp == null)
      throw new Exception(StringLookup.Get(-1110269112) + token + StringLookup.Get(-1110268239));

    object temp1;
    object limitValue;
    int limit;
    bool isRenewable, isRevocable, isSingleUse;

    if (!temp.TryGetValue(StringLookup.Get(-1110268396), out temp1) || temp1 == null)
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110268285));

    // A version entry that is present but not an integer makes int.Parse throw a FormatException,
    // not the constructor's own exception.
    m_version = int.Parse(temp1.ToString());

    // A stored version of -1 reads back as no version. For example, a token created with version
    // -1 returns null from GetVersion.
    if (GetVersion() == -1)
      m_version = null;

    if (!temp.TryGetValue(StringLookup.Get(-1110267856), out temp1) || temp1 == null)
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110268960));

    m_subject = temp1.ToString();

    // The limit is the only optional entry here: a missing, null or non-integer value leaves
    // m_limit null instead of throwing.
    if (temp.TryGetValue(StringLookup.Get(-1110268709), out limitValue) && limitValue != null && int.TryParse(limitValue.ToString(), out limit))
      m_limit = limit;

    if (!temp.TryGetValue(StringLookup.Get(-1110267858), out temp1) || temp1 == null)
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110268626));

    m_audience = temp1.ToString();

    if (!temp.TryGetValue(StringLookup.Get(-1110268588), out temp1) || temp1 == null)
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110268990));

    m_issuer = temp1.ToString();

    if (!temp.TryGetValue(StringLookup.Get(-1110268578), out temp1) || temp1 == null)
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110269396));

    m_scope = temp1.ToString();

    if (!temp.TryGetValue(StringLookup.Get(-1110269137), out temp1) || temp1 == null)
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110269426));

    m_nonce = temp1.ToString();

    // Each flag must be present and must parse through bool.TryParse, which accepts the
    // "True"/"False" text that bool.ToString produces. Anything else throws.
    if (!temp.TryGetValue(StringLookup.Get(-1110269130), out temp1) || temp1 == null || !bool.TryParse(temp1.ToString(), out isRenewable))
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110269335));

    m_isRenewable = isRenewable;

    if (!temp.TryGetValue(StringLookup.Get(-1110269128), out temp1) || temp1 == null || !bool.TryParse(temp1.ToString(), out isRevocable))
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110269365));

    m_isRevocable = isRevocable;

    if (!temp.TryGetValue(StringLookup.Get(-1110269182), out temp1) || temp1 == null || !bool.TryParse(temp1.ToString(), out isSingleUse))
      throw new Exception(StringLookup.Get(-1110269053) + token + StringLookup.Get(-1110269259));

    m_isSingleUse = isSingleUse;

    // The input string is kept as given rather than serialized again, so GetToken returns exactly
    // what was read.
    m_token = token;
  }

  #endregion

  #region ---> Accessors

  public string GetToken() {
    return m_token;
  }

  public int? GetVersion() {
    return m_version;
  }

  public string GetSubject() {
    return m_subject;
  }

  public int? GetLimit() {
    return m_limit;
  }

  public string GetAudience() {
    return m_audience;
  }

  public string GetIssuer() {
    return m_issuer;
  }

  public string GetScope() {
    return m_scope;
  }

  public string GetNonce() {
    return m_nonce;
  }

  public bool GetIsRenewable() {
    return m_isRenewable;
  }

  public bool GetIsRevocable() {
    return m_isRevocable;
  }

  public bool GetIsSingleUse() {
    return m_isSingleUse;
  }

  #endregion
}
#endregion
