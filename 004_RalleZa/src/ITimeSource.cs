/*
 * Supplies a TimeSpan through the single GetTimeout2 call.
 */
using System;

internal interface ITimeSource
{
    TimeSpan GetTimeout2();
}
