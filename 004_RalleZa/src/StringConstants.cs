/// <summary>
/// Joins two resolved strings once, removing a third string's occurrences from the second.
/// </summary>
public static class StringConstants
{
	public static readonly string SharedValue;

	static StringConstants()
	{
		SharedValue = string.Concat(StringResolver.GetString(-3839000),
			StringResolver.GetString(-3839009).Replace(StringResolver.GetString(-3804412), string.Empty));
	}
}
