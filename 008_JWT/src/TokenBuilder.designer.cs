using System.Collections.Generic;
using System.Text;

public sealed class TokenBuilder : IRequestHandler
{
	private readonly JwtAlgorithmBase algorithm;

	private readonly IConfig serializer;

	private readonly Base64Encoder encoder;

	public TokenBuilder(JwtAlgorithmBase algorithm, IConfig serializer, Base64Encoder encoder)
	{
		this.algorithm = algorithm;
		this.serializer = serializer;
		this.encoder = encoder;
	}

	public string Sign(object payload, string appToken)
	{
		return this.Sign(null, payload, Encoding.UTF8.GetBytes(appToken));
	}

	public string Sign(object payload, byte[] appToken)
	{
		return this.Sign(null, payload, appToken);
	}

	public string Sign(IDictionary<string, object> header, object payload, string appToken)
	{
		return this.Sign(header, payload, Encoding.UTF8.GetBytes(appToken));
	}

	public string Sign(IDictionary<string, object> header, object payload, byte[] appToken)
	{
		List<string> list = new List<string>(3);
		Dictionary<string, object> obj = ((header != null) ? new Dictionary<string, object>(header) : new Dictionary<string, object>());
		obj.Add(StringLookup.Get(-1110265964), StringLookup.Get(-1110265954));
		obj.Add(StringLookup.Get(-1110265982), this.algorithm.GetAlgorithmName());
		byte[] bytes = Encoding.UTF8.GetBytes(this.serializer.Serialize(obj));
		byte[] bytes2 = Encoding.UTF8.GetBytes(this.serializer.Serialize(payload));
		list.Add(this.encoder.Encode(bytes));
		list.Add(this.encoder.Encode(bytes2));
		string s = string.Join(StringLookup.Get(-1110265926), list.ToArray());
		byte[] bytes3 = Encoding.UTF8.GetBytes(s);
		byte[] value = this.algorithm.ComputeHash(appToken, bytes3);
		list.Add(this.encoder.Encode(value));
		return string.Join(StringLookup.Get(-1110265926), list.ToArray());
	}
}
