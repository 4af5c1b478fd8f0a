/*
 * Tracks ping round trips to one host and reports ping-failure details through IFailureInfo. The
 * constructor creates a PingResult for the address and subscribes OnReply. Reset starts pinging,
 * and each reply carrying a response is recorded as the last reply and appended to a bounded
 * history. Dispose unsubscribes and releases the PingResult.
 */
using System;
using System.Collections.Generic;

using RalleZa.Service.Configuration;
using RalleZa.Types;

internal sealed class PingMonitor2 : IFailureInfo, IDisposable
{
    private PingResult pingResult;

    private long lastReply;

    private string address;

    private readonly int bufferSize;

    /// <summary>
    /// Round-trip history, oldest first, trimmed by OnReply to at most MonitorService.historyLength
    /// entries.
    /// </summary>
    private readonly List<long> replies = new List<long>();

    public PingMonitor2(string host, int size)
    {
        SetAddress(host);
        bufferSize = size;
        var response = new PingResponse { Address = GetAddress() };
        SetPingResult(new PingResult(response, "Ping"));
        // This subscription is detached only in Dispose, which also releases the PingResult.
        GetPingResult().OnReply += OnReply;
    }

    public PingResult GetPingResult()
    {
        return pingResult;
    }

    private void SetPingResult(PingResult value)
    {
        pingResult = value;
    }

    /// <summary>
    /// Returns the live list rather than a copy, so callers see later replies and ClearReplies.
    /// </summary>
    public List<long> GetReplies()
    {
        return replies;
    }

    public long GetLastReply()
    {
        return lastReply;
    }

    private void SetLastReply(long value)
    {
        lastReply = value;
    }

    public string GetAddress()
    {
        return address;
    }

    private void SetAddress(string value)
    {
        address = value;
    }

    public string GetMessage() => string.Format("Receiving accurate roundtrip information to host {0} ({1} B).", GetAddress(), bufferSize);

    public ErrorCode GetErrorCode() => ErrorCode.PingFail;

    public ErrorContext GetErrorContext() => ErrorContext.PingCheck;

    public string GetSource() => "PingTest";

    public int GetRetryCount() => 2;

    public void Reset()
    {
        GetPingResult().Start();
    }

    private void OnReply(long roundtrip, PingResponse response, object state, string message)
    {
        // Replies without a response leave both the history and the last reply unchanged.
        if (response is null)
        {
            return;
        }

        GetReplies().Add(roundtrip);
        SetLastReply(roundtrip);
        // Once the count exceeds the limit, the oldest entry is dropped; with a limit of 3, a
        // fourth reply removes the first, leaving three.
        if (GetReplies().Count <= MonitorService.historyLength)
        {
            return;
        }

        GetReplies().RemoveAt(0);
    }

    public void Dispose()
    {
        // The null check makes a repeated Dispose call do nothing.
        if (GetPingResult() != null)
        {
            GetPingResult().OnReply -= OnReply;
            GetPingResult().Dispose();
            SetPingResult(null);
        }
    }

    public void ClearReplies()
    {
        GetReplies().Clear();
    }
}
