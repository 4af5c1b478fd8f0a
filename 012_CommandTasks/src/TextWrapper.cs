/// <summary>
/// Encloses a non-blank string between a prefix and a suffix taken from StringTable. Null, empty or
/// whitespace-only input is returned unchanged.
/// </summary>
public static class TextWrapper
{
	public static string WrapWithQuotes(string value)
	{
		if (string.IsNullOrWhiteSpace(value))
		{
			return value;
		}
		return StringTable.GetString2(972455829) + value + StringTable.GetString2(972455839);
	}

	public static string WrapWithBrackets(string value)
	{
		if (string.IsNullOrWhiteSpace(value))
		{
			return value;
		}
		return StringTable.GetString2(972455808) + value + StringTable.GetString2(972455549);
	}
}
