using System;

#region ===> Base64UrlEncoder
public sealed class Base64UrlEncoder : Base64Encoder {

  /// <summary>
  /// Standard Base64 with padding dropped and '+' and '/' swapped for URL-safe characters; e.g. 2
  /// bytes give "AAE=" then "AAE".
  /// </summary>
  public string Encode(byte[] arg) {

    string s = Convert.ToBase64String(arg);
    s = s.Split('=')[0]; // Remove any trailing '='s
    s = s.Replace('+', '-'); // 62nd char of encoding
    s = s.Replace('/', '_'); // 63rd char of encoding
    return s;
  }

  public byte[] Decode(string arg) {
    string s = arg;
    s = s.Replace('-', '+'); // 62nd char of encoding
    s = s.Replace('_', '/'); // 63rd char of encoding
    // A length of 1 mod 4 cannot come from Base64 output, so it is rejected rather than padded.
    switch (s.Length % 4) // Pad with trailing '='s
    {
      case 0: break; // No pad chars in this case
      case 2: s += "=="; break; // Two pad chars
      case 3: s += "="; break; // One pad char
      default:
        throw new FormatException(StringLookup.Get(-1110266003));
    }
    var result = Convert.FromBase64String(s); // Standard base64 decoder
    return result;
  }

}
#endregion
