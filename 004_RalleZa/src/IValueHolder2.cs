using System;

public interface IValueHolder2<T> : IDisposable
{
	void SetValue(T value);

	T GetValue();
}
