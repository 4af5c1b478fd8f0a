/*
 * An exception that carries an integer exit code along with its message; the code is 2 when the
 * caller gives none.
 */
using System;

internal sealed class CodedException : Exception
{
    private int _exitCode;

    public CodedException(string message, int exitCode = 2) : base(message)
    {
        SetExitCode(exitCode);
    }

    public int GetExitCode()
    {
        return _exitCode;
    }

    private void SetExitCode(int value)
    {
        _exitCode = value;
    }
}
