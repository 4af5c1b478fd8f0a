internal sealed class FormatterProxy : HandlerContext, ISerializer
{
	private ISerializer serializer;

	public FormatterProxy(ISerializer serializer)
	{
		this.serializer = serializer;
	}

	public string Serialize<T>(T value)
	{
		return serializer.Serialize(value);
	}

	public T Deserialize<T>(string value)
	{
		return serializer.Deserialize<T>(value);
	}
}
