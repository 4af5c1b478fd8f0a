/*
 * Uses the Win32 GetLastInputInfo call to find when the user last gave input. GetIdleMilliseconds
 * returns the system tick count recorded at that input, GetLastInputTime turns it into a UTC time,
 * and GetIdleTime measures the time elapsed since then.
 */
using System;
using System.Runtime.InteropServices;

public static class IdleTime
{
    [DllImport("user32.dll", EntryPoint="GetLastInputInfo")]
    private static extern bool GetLastInputInfo(ref LastInputInfo plii);

    public static DateTime GetLastInputTime()
    {
        // Now minus the ticks since system start gives the start time, and adding the last-input
        // tick to it gives the time of that input.
        DateTime d = DateTime.UtcNow.AddMilliseconds((double) -Environment.TickCount);
        DateTime dt = d.AddMilliseconds((double) GetIdleMilliseconds());
        return dt;
    }

    public static TimeSpan GetIdleTime()
    {
        return DateTime.UtcNow.Subtract(GetLastInputTime());
    }

    public static int GetIdleMilliseconds()
    {
        LastInputInfo systemInputInfo;
        systemInputInfo = default(LastInputInfo);
        systemInputInfo.Size = (uint) Marshal.SizeOf(typeof(LastInputInfo));
        GetLastInputInfo(ref systemInputInfo);
        return systemInputInfo.LastInputTick;
    }

    private struct LastInputInfo
    {
        public uint Size;
        public int LastInputTick;
    }
}
