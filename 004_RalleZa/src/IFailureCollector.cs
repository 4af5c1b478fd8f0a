using RalleZa.Types;

internal interface IFailureCollector
{
	/// <summary>
	/// The constraint limits results to reference types that implement IFailureInfo.
	/// </summary>
	T[] CollectFailures<T>(ErrorContext context) where T : class, IFailureInfo;

	void ResetCollector();
}
