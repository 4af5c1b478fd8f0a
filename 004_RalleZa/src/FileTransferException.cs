/*
 * Exception for file transfer failures that keeps a FileTransferErrorType alongside the message,
 * so catch blocks can branch on the category through GetErrorType.
 */
using System;
using RalleZa.Types.FileTransfer;

public sealed class FileTransferException : Exception
{
    private readonly FileTransferErrorType _errorType;

    public FileTransferException(string message, FileTransferErrorType errorType, Exception innerException = null)
        : base(message, innerException)
    {
        _errorType = errorType;
    }

    public FileTransferErrorType GetErrorType()
    {
        return _errorType;
    }
}
