/*
 * Declares contracts within a JWT namespace for signing payloads, decoding tokens with an optional
 * verify flag, JSON-style serialization, byte/string encoding, keyed hashing and reading the UTC
 * time, plus two enums; none of these types holds state or implements behavior.
 */
using System;
using System.Collections.Generic;

interface IRecordSource {
    Boolean IsReady();
    Object GetCurrent();
    void Reset();
};

interface IFlushable {
    void Flush();
};

namespace JWT {
    /// <summary>
    /// With no access modifier this enum is internal, and its members take the implicit values 0
    /// through 3 in declared order.
    /// </summary>
    enum JwtHashAlgorithm {
        HS256,
        HS384,
        HS512,
        RS256
    };
};

public interface IToken {
    String GetKeyId();
    String GetSecret();
};

public interface PermissionSetBase {
    Boolean IsExpired();
    Boolean IsSignatureValid();
    Boolean IsAudienceValid();
};

public interface IAlgorithmProvider {
    void WriteEntry(String p0, String p1, String p2);
};

public interface IRequestChannel {
	/// <summary>
	/// The overloads differ only in whether the key arrives as a string or as raw bytes.
	/// </summary>
	T Decode<T>(String token, String key, Boolean verify);
	T Decode<T>(String token, Byte[] key, Boolean verify);
};

public interface ResponseBuffer {
    DateTime GetUtcNow();
};

public interface IRequestHandler {
	String Sign(Object payload, String key);
	String Sign(Object payload, Byte[] key);
	/// <summary>
	/// These overloads take a dictionary of extra header values alongside the payload and key.
	/// </summary>
	String Sign(IDictionary<String, Object> extraHeaders, Object payload, String key);
	String Sign(IDictionary<String, Object> extraHeaders, Object payload, Byte[] key);
};

public interface IConfig {
	String Serialize(Object value);
	T Deserialize<T>(String json);
};

public interface Base64Encoder {
	String Encode(Byte[] input);
	Byte[] Decode(String input);
};

public interface JwtAlgorithmBase {
	/// <summary>
	/// Takes the key and the bytes to sign and returns the hash as bytes.
	/// </summary>
	Byte[] ComputeHash(Byte[] key, Byte[] bytesToSign);
    String GetAlgorithmName();
};

public enum JwtAlgorithm {
    /// <summary>
    /// Undefined is pinned to zero, so a default-initialized value reads as Undefined, while Ok and
    /// Other follow as 1 and 2.
    /// </summary>
    Undefined = 0,
    Ok,
    Other
};
