using System;
using RalleZa.Types;

/// <summary>
/// Reports exceptions, optionally with an ErrorCode and a message; each method returns a boolean
/// result.
/// </summary>
public interface IErrorReporter
{
    bool HandleException(Exception exception);

    bool HandleErrorCode(ErrorCode errorCode, Exception exception);

    bool HandleErrorCodeWithMessage(ErrorCode errorCode, Exception exception, string message);
}
