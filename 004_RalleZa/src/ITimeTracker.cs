/*
 * Timer-like tracker: start, reset, check whether it is running, and read a DateTime.
 */
using System;

internal interface ITimeTracker
{
    bool IsRunning();

    DateTime GetNow();

    void Reset();

    void Start();
}
