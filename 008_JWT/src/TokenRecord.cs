/*
 * Holds one token record's fields together with its serialized form, built either from new values
 * or from a saved string. The new-instance constructor checks its arguments, stamps a fresh id and
 * the current time, gathers the fields into a dictionary and serializes it with the identifier
 * through ToSerialized. The other constructor runs FromSerialized and restores the fields from
 * that dictionary. Derived classes supply GetKindName for error messages. After construction,
 * neither SetLastUsedAt nor edits to the claims change the stored serialized string.
 */
using System;
using System.Collections.Generic;

#region ===> TokenRecord
/// <summary>
/// Base class for a serializable token record. The derived class provides its kind name.
/// </summary>
public abstract partial class TokenRecord : TokenBase {

  private readonly Guid m_id;
  private readonly string m_tokenType;
  private readonly string m_issuer;
  private readonly string m_subject;
  private readonly string m_scope;
  private readonly string m_nonce;
  private readonly DateTime m_expiresAtUtc;
  private readonly DateTime m_issuedAtUtc;
  private DateTime m_lastUsedAtUtc;

  private readonly string m_serialized;
  private readonly Dictionary<string, string> m_claims;

  /// <summary>
  /// Both constructors call this before their own fields are set, using it to name the record kind
  /// in exception messages.
  /// </summary>
  protected abstract string GetKindName();  // Return name of derived class!

  #region ---> Constructors

  /// <summary>
  /// Constructor for new instances.
  /// </summary>
  protected TokenRecord(string subject, string issuer, string tokenType, string scope, string nonce, DateTime expiresAtUtc, string identifier, Dictionary<string, string> claims = null) {

    // The checks run in this order: issuer, subject, scope, nonce, expiry, then identifier, so the
    // first failure decides the exception. The token type is not checked, and null claims become
    // an empty dictionary.
    if (string.IsNullOrWhiteSpace(issuer))
      throw new ArgumentNullException(StringLookup.Get(-1110268100), StringLookup.Get(-1110268159) + GetKindName() + StringLookup.Get(-1110265926));

    if (string.IsNullOrWhiteSpace(subject))
      throw new ArgumentNullException(StringLookup.Get(-1110268059), StringLookup.Get(-1110268050) + GetKindName() + StringLookup.Get(-1110265926));

    if (string.IsNullOrWhiteSpace(scope))
      throw new ArgumentNullException(StringLookup.Get(-1110268096), StringLookup.Get(-1110268075) + GetKindName() + StringLookup.Get(-1110265926));

    if (string.IsNullOrWhiteSpace(nonce))
      throw new ArgumentNullException(StringLookup.Get(-1110267991), StringLookup.Get(-1110267982) + GetKindName() + StringLookup.Get(-1110265926));

    // The comparison is strict, so an expiry equal to the current time passes. An earlier expiry
    // throws ArgumentException rather than ArgumentNullException.
    if (expiresAtUtc < DateTime.UtcNow)
      throw new ArgumentException(StringLookup.Get(-1110268003) + GetKindName() + StringLookup.Get(-1110267917));

    if (string.IsNullOrWhiteSpace(identifier))
      throw new ArgumentNullException(StringLookup.Get(-1110267951), StringLookup.Get(-1110267942) + GetKindName() + StringLookup.Get(-1110265926));

    // A single clock reading serves as both the issued-at and the last-used time, so a new record
    // starts with the two equal.
    var utcNow = DateTime.UtcNow;

    m_id = Guid.NewGuid();
    m_scope = scope;
    m_issuer = issuer;
    m_subject = subject;
    m_tokenType = tokenType;
    m_expiresAtUtc = expiresAtUtc;
    m_issuedAtUtc = utcNow;
    SetLastUsedAt(utcNow);
    m_nonce = nonce;
    m_claims = claims ?? new Dictionary<string, string>();

    // FormatClaims flattens the claims into one entry, and ParseClaims restores them on read. The
    // times go through TokenBase.ToUnixTime and come back through FromUnixTime.
    var temp = new Dictionary<string, object> {
      {  StringLookup.Get(-1110268360), subject },
      {  StringLookup.Get(-1110268414), issuer },
      {  StringLookup.Get(-1110268396), GetId().ToString(StringLookup.Get(-1110268385)) },
      {  StringLookup.Get(-1110268313), GetScope() },
      {  StringLookup.Get(-1110268311), GetNonce() },
      {  StringLookup.Get(-1110267858), GetTokenType() },
      {  StringLookup.Get(-1110265864), TokenBase.ToUnixTime(expiresAtUtc) },
      {  StringLookup.Get(-1110268301), TokenBase.ToUnixTime(GetLastUsedAt()) },
      {  StringLookup.Get(-1110266367), TokenBase.ToUnixTime(GetIssuedAt()) },
      {  StringLookup.Get(-1110268347), FormatClaims(GetClaims()) }
    };

    // The identifier is passed to ToSerialized but is not kept in any field.
    m_serialized = this.ToSerialized(temp, identifier);
  }

  /// <summary>
  /// Constructor for already saved instance.
  /// </summary>
  /// <param name="serialized"></param>
  protected TokenRecord(string serialized, string identifier = null) {

    // No expiry check is made here, so a record whose expiry has passed still loads.
    var temp = this.FromSerialized(serialized, identifier);

    if (temp == null)
      throw new Exception(StringLookup.Get(-1110268337) + GetKindName() + StringLookup.Get(-1110268252) + serialized + StringLookup.Get(-1110268239));

    object temp1;

    #region --- Read data from serialized input ---
    // The id, scope, nonce, token type, expiry and issued-at entries are required. A missing, null
    // or unparsable entry throws with the kind name and the serialized text.
    if (!temp.TryGetValue(StringLookup.Get(-1110268396), out temp1) || temp1 == null || !Guid.TryParse(temp1.ToString(), out m_id))
      throw new Exception(GetKindName() + StringLookup.Get(-1110268232) + serialized + StringLookup.Get(-1110268285));

    if (!temp.TryGetValue(StringLookup.Get(-1110268313), out temp1) || temp1 == null)
      throw new Exception(GetKindName() + StringLookup.Get(-1110268232) + serialized + StringLookup.Get(-1110268190));

    m_scope = temp1.ToString();

    if (!temp.TryGetValue(StringLookup.Get(-1110268311), out temp1) || temp1 == null)
      throw new Exception(GetKindName() + StringLookup.Get(-1110268232) + serialized + StringLookup.Get(-1110268212));

    m_nonce = temp1.ToString();

    if (!temp.TryGetValue(StringLookup.Get(-1110267858), out temp1) || temp1 == null)
      throw new Exception(GetKindName() + StringLookup.Get(-1110268232) + serialized + StringLookup.Get(-1110268626));

    m_tokenType = temp1.ToString();

    Int64 temp2;

    if (!temp.TryGetValue(StringLookup.Get(-1110265864), out temp1) || temp1 == null || !Int64.TryParse(temp1.ToString(), out temp2))
      throw new Exception(GetKindName() + StringLookup.Get(-1110268232) + serialized + StringLookup.Get(-1110268664));

    m_expiresAtUtc = TokenBase.FromUnixTime(temp2);

    if (!temp.TryGetValue(StringLookup.Get(-1110266367), out temp1) || temp1 == null || !Int64.TryParse(temp1.ToString(), out temp2))
      throw new Exception(GetKindName() + StringLookup.Get(-1110268232) + serialized + StringLookup.Get(-1110268566));

    m_issuedAtUtc = TokenBase.FromUnixTime(temp2);

    // The last-used time is optional: when it is absent or unparsable, it becomes
    // DateTime.MinValue.
    SetLastUsedAt(temp.TryGetValue(StringLookup.Get(-1110268301), out temp1) && temp1 != null && Int64.TryParse(temp1.ToString(), out temp2) ? TokenBase.FromUnixTime(temp2) : DateTime.MinValue);

    if (temp.TryGetValue(StringLookup.Get(-1110268347), out temp1) && temp1 != null) {
      m_claims = ParseClaims(temp1.ToString());
    }
    else {
      m_claims = new Dictionary<string, string>();
    }

    // Issuer and subject are optional on read. A blank or missing entry leaves the field null,
    // although the new-instance constructor never allows them to be blank.
    if (temp.TryGetValue(StringLookup.Get(-1110268414), out temp1)) {
      if (!string.IsNullOrWhiteSpace(temp1?.ToString())) {
        m_issuer = temp1.ToString();
      }
    }

    if (temp.TryGetValue(StringLookup.Get(-1110268360), out temp1)) {
      if (!string.IsNullOrWhiteSpace(temp1?.ToString())) {
        m_subject = temp1.ToString();
      }
    }
    #endregion

    m_serialized = serialized;
  }


  #endregion

  #region ---> Accessors

  /// <summary>
  /// Unique id of the record.
  /// </summary>
  public Guid GetId() {
    return m_id;
  }

  public string GetTokenType() {
    return m_tokenType;
  }

  public string GetIssuer() {
    return m_issuer;
  }

  public string GetSubject() {
    return m_subject;
  }

  public string GetScope() {
    return m_scope;
  }

  public string GetNonce() {
    return m_nonce;
  }

  /// <summary>
  /// Timestamp when the record expires.
  /// </summary>
  public DateTime GetExpiresAt() {
    return m_expiresAtUtc;
  }

  /// <summary>
  /// Timestamp when the record has been created.
  /// </summary>
  public DateTime GetIssuedAt() {
    return m_issuedAtUtc;
  }

  public DateTime GetLastUsedAt() {
    return m_lastUsedAtUtc;
  }

  /// <summary>
  /// Changes what GetLastUsedAt returns but not the string from GetEncodedToken.
  /// </summary>
  public void SetLastUsedAt(DateTime value) {
    m_lastUsedAtUtc = value;
  }

  public string GetEncodedToken() {
    return m_serialized;
  }

  /// <summary>
  /// Returns the stored dictionary itself, so callers can alter the claims, and those changes never
  /// reach GetEncodedToken.
  /// </summary>
  public Dictionary<string, string> GetClaims() {
    return m_claims;
  }

  /// <summary>
  /// TryGetValue leaves value null when the claim is absent, so a missing claim yields null.
  /// </summary>
  public string GetPrimaryClaim() {
    string value = null;
    GetClaims()?.TryGetValue(StringLookup.Get(-1110268588), out value);
    return value;
  }

  public string GetSecondaryClaim() {
    string value = null;
    GetClaims()?.TryGetValue(StringLookup.Get(-1110268578), out value);
    return value;
  }
  #endregion
}
#endregion
