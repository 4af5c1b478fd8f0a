/*
 * Exposes the current UTC time through an instance method.
 */
using System;

public sealed class UtcClock : ResponseBuffer
{
    public DateTime GetUtcNow()
    {
        return DateTime.UtcNow;
    }
}
