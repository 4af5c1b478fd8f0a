using RalleZa.Types;

internal interface IFailureInfo
{
	void Reset();

	string GetMessage();

	ErrorCode GetErrorCode();

	ErrorContext GetErrorContext();

	string GetSource();

	int GetRetryCount();
}
