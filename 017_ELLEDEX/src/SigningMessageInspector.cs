/*
 * Signs each outgoing WCF client request by adding three HTTP headers: ApiKey, a UTC Timestamp,
 * and a Signature holding the HMAC-SHA1 of that timestamp keyed by the secret. BeforeSendRequest
 * either fills these on the message's existing HTTP request property or creates a new property
 * that carries them. The secret never goes into a header. Replies are not inspected.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

[SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "<Pending>")]
internal sealed class SigningMessageInspector : IClientMessageInspector
{
    private readonly string _apiKey;
    private readonly string _apiSecret;

    public SigningMessageInspector(string apiKey, string apiSecret)
    {
        _apiKey = apiKey;
        _apiSecret = apiSecret;
    }

    public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
    {
        // The round-trip "o" format gives ISO 8601 text ending in Z. The exact text that is signed
        // is also the text sent in the header.
        string timestamp = DateTime.UtcNow.ToString("o");
        string toSign = ComputeHmacSha1(timestamp, this._apiSecret);

        object httpRequestObj;
        System.ServiceModel.Channels.HttpRequestMessageProperty httpRequest;
        
        if (request.Properties.TryGetValue(System.ServiceModel.Channels.HttpRequestMessageProperty.Name, out httpRequestObj))
        {
            httpRequest = httpRequestObj as System.ServiceModel.Channels.HttpRequestMessageProperty;
            // Only missing or empty headers are filled, so values already on the request stay as
            // they are.
            if (httpRequest != null && String.IsNullOrEmpty(httpRequest.Headers["ApiKey"])) { httpRequest.Headers["ApiKey"] = this._apiKey; }
            if (httpRequest != null && String.IsNullOrEmpty(httpRequest.Headers["Timestamp"])) { httpRequest.Headers["Timestamp"] = timestamp; }
            if (httpRequest != null && String.IsNullOrEmpty(httpRequest.Headers["Signature"])) { httpRequest.Headers["Signature"] = toSign; }
        }
        else
        {
            // When the message has no HTTP property, a new one is created and added under the
            // standard name so that the transport sends these headers.
            httpRequest = new System.ServiceModel.Channels.HttpRequestMessageProperty();
            httpRequest.Headers.Add("ApiKey", this._apiKey);
            httpRequest.Headers.Add("Timestamp", timestamp);
            httpRequest.Headers.Add("Signature", toSign);
            request.Properties.Add(System.ServiceModel.Channels.HttpRequestMessageProperty.Name, httpRequest);
        }

        return null;
    }

    public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState) { }

    #region Helper Methods
    private static string ComputeHmacSha1(string input, string secret)
    {
        ASCIIEncoding asciiEncoding = new ASCIIEncoding();

        // The key and the input are both encoded as ASCII before hashing.
        var key = asciiEncoding.GetBytes(secret);
        using (var hmacsha1 = new HMACSHA1(key))
        {
            var bytes = asciiEncoding.GetBytes(input);
            var hash = hmacsha1.ComputeHash(bytes);

            return ToHex(hash);
        }
    }

    public static string ToHex(byte[] arrInput)
    {
        int i;
        // Each byte becomes two hex digits, so 0xAB gives "AB" and then "ab" after lowercasing. A
        // 20-byte SHA-1 hash gives 40 characters.
        StringBuilder sOutput = new StringBuilder(arrInput.Length);
        for (i = 0; i < arrInput.Length; i++)
        {
            sOutput.Append(arrInput[i].ToString("X2"));
        }
        return sOutput.ToString().ToLowerInvariant();
    }
    #endregion
}
