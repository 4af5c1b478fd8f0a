/*
 * An exception that stores extra strings in Data under keys "E" and "S" and reads them back typed,
 * returning the type's default for a missing key.
 */
using System;

public class AgentException : Exception
{
	public AgentException(string message) : base(message)
	{
	}

	internal void GetValue(string value)
	{
		base.Data.Add("E", value);
	}

	internal void SetDetail(string value)
	{
		base.Data.Add("S", value);
	}

	protected T GetValue<T>(string key)
	{
		if (!base.Data.Contains(key))
		{
			return default(T);
		}
		return (T)((object)base.Data[key]);
	}
}
