/*
 * Holds one volatile int field, currentState, and has no logic of its own.
 */
using System.Diagnostics.CodeAnalysis;

[ExcludeFromCodeCoverage]
internal sealed class UpdateGate
{
    internal volatile int currentState;
}
