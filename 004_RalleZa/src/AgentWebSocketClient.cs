/*
 * Keeps one secure websocket connection open for an agent and carries two kinds of traffic on it.
 * SendCommand sends a command and blocks until the receive callback stores the reply in a shared
 * buffer and signals an event, and a lock allows only one command in flight. Incoming frames whose
 * first byte has its low bit clear are parsed as JSON requests and passed to handlers registered
 * through AddRequestHandler. Two manual-reset events link the socket callbacks to callers: one
 * marks the end of connecting, the other the arrival of a reply or the loss of the link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using RalleZa.Types;
using Newtonsoft.Json;
using WebSocket4Net;
using WSState = WebSocket4Net.WebSocketState;

public sealed class AgentWebSocketClient : IDisposable
{

    public delegate void RequestHandler(Request e);

    private readonly WebSocket _websocket;

    /// <summary>
    /// Set once the socket opens or fails to connect; SendCommand waits on it before checking the
    /// state.
    /// </summary>
    private readonly ManualResetEventSlim _completedReset = new ManualResetEventSlim();

    /// <summary>
    /// Latest command reply, status byte included; written by the receive callback and read by
    /// SendCommand after _receivedReset is set.
    /// </summary>
    private byte[]? _buffer;

    private readonly JsonSerializer _serializer = JsonSerializer.Create();

    /// <summary>
    /// Signalled when a reply arrives or the connection closes or errors, releasing a SendCommand
    /// that waits for it.
    /// </summary>
    private readonly ManualResetEventSlim _receivedReset = new ManualResetEventSlim(false);

    private bool _isDisposed;


    private RequestHandler? _receivedDelegate;

    public AgentWebSocketClient(RalleZa.Common.Types.AgentGroupJWT jwt)
    {
        Dictionary<string, string> custom = new Dictionary<string, string>();
        custom["csid"] = RalleZa.Service.Configuration.RuntimeSettings.ComputerIdentifier;
        // The token and the computer identifier are both handed to the socket as extra headers on
        // the connection request.
        custom["access_token"] = "bearer " + jwt.JWT;

        _websocket = new WebSocket(GetDeltaEndpoint(jwt), string.Empty, null, custom.ToList(), string.Empty, string.Empty, WebSocketVersion.None, null, System.Security.Authentication.SslProtocols.None, 0);
        _websocket.Opened += (sender, e) =>
        {
            _completedReset.Set();
            TraceLog.Trace(TraceCategory.Agent_IO_Types, "connected ", true);
        };
        _websocket.Closed += (sender, e) =>
        {
            // Closing resets the connect event, so later SendCommand calls wait at their first
            // step for a new Opened or Error signal; setting the receive event wakes any command
            // waiting for a reply.
            _completedReset.Reset();
            _receivedReset.Set();
            TraceLog.Trace(TraceCategory.Agent_IO_Types, "DISCONNECTED ", true);
        };
        _websocket.DataReceived += (sender, e) =>
        {
            if (e.Data == null || e.Data.Length < 1)
            {
                TraceLog.Trace(TraceCategory.Agent_IO_Types, "Invalid Response", false);
                return;
            }

            byte b = e.Data[0];
            // A set low bit marks a reply to a command from SendCommand; the whole frame, status
            // byte included, is kept for it to decode.
            if ((b & 0b1) == 0b1) // are we dealing with a command response
            {
                _buffer = new byte[e.Data.Length];

                if (_buffer.Length > 0)
                    Array.Copy(e.Data, _buffer, _buffer.Length);
                _receivedReset.Set();
            }
            else // no process response from json
            {
                using MemoryStream stream = new MemoryStream(e.Data, 1, e.Data.Length - 1);
                using StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                // Otherwise the bytes after the first are UTF-8 JSON for a Request; handlers get
                // whatever the serializer returns, which may be null.
                var request = _serializer.Deserialize(sr, typeof(Request)) as Request;

                _receivedDelegate?.Invoke(request);
            }
        };

        _websocket.Error += (sender, e) =>
        {
            TraceLog.Trace(TraceCategory.Agent_IO_Types, string.Format("{0}: {1}", _completedReset.IsSet ? "Error while connected" : "Error while connecting", e.Exception), false);

            // Both events are set so no caller stays blocked after a failure; SendCommand then
            // sees a state other than open and throws.
            _completedReset.Set();
            _receivedReset.Set();
        };

        _websocket.Open(); // conntection
    }

    public WSState GetState()
    {
        return _websocket.State;
    }

    public void AddRequestHandler(RequestHandler receiver)
    {
        var old = _receivedDelegate;
        RequestHandler cur;

        // Compare-and-swap loop: the combined delegate is stored only if the field still holds the
        // value it was built from; if another thread changed it meanwhile, the loop rebuilds from
        // the new value, so concurrent registrations are not lost.
        do
        {
            cur = old;
            var newD = (RequestHandler)Delegate.Combine(cur, receiver);
            old = Interlocked.CompareExchange(ref _receivedDelegate, newD, cur);
        } while (old != cur);
    }

    public void RemoveRequestHandler(RequestHandler receiver)
    {
        var old = _receivedDelegate;
        RequestHandler cur;

        // Same retry scheme as AddRequestHandler, with Delegate.Remove building the new list.
        do
        {
            cur = old;
            var newD = (RequestHandler)Delegate.Remove(cur, receiver);
            old = Interlocked.CompareExchange(ref _receivedDelegate, newD, cur);
        } while (old != cur);

    }

    #region stauc
    private static string GetDeltaEndpoint(RalleZa.Common.Types.AgentGroupJWT jwt)
    {
        // An explicit server in the token wins; otherwise the host is picked from the username.
        if (!string.IsNullOrWhiteSpace(jwt.Server))
        {
            return GetDeltaEndpointServer(jwt.Server);
        }
        else
        {
            return GetDeltaEndpointByUsername(jwt.Username);
        }
    }
    private static string GetDeltaEndpointByUsername(string? username)
    {
        // A missing username falls back to host number 1.
        if (username == null)
        {
            return $"wss://websockets1.{RalleZa.GlobalBrandConfig.Instance.DomainBaseName}/Delta/i";
        }
        // The host number is the sum of the lowercased name's character codes modulo 20, giving 0
        // to 19; for example "ab" gives 97 + 98 = 195, and 195 % 20 = 15, so websockets15.
        int i = 0;

        username = username.ToLower();

        for (int j = 0; j < username.Length; j++)
        {
            i += username[j];
        }

        i = i % 20;

        return $"wss://websockets{i}.{RalleZa.GlobalBrandConfig.Instance.DomainBaseName}/Delta/i";
    }

    /// <summary>
    /// Strips a known scheme, prefixes "websockets" and appends "/Delta/i"; the returned string
    /// carries the wss scheme.
    /// </summary>
    private static string GetDeltaEndpointServer(string server)
    {
        if (server == null)
        {
            return null;
        }

        string ret = server.ToLower();

        if (ret.StartsWith("https://"))
        {
            ret = ret.Replace("https://", null);
        }

        if (ret.StartsWith("http://"))
        {
            ret = ret.Replace("http://", null);
        }

        if (ret.StartsWith("wss://"))
        {
            ret = ret.Replace("wss://", null);
        }


        if (!ret.StartsWith("websockets"))
        {
            ret = "websockets" + ret;
        }

        if (!ret.EndsWith("/Delta/i"))
            ret += "/Delta/i";

        return "wss://" + ret;
    }

    public T? SendCommand<T>(RalleZa.Types.WebSockets.Command command, object? data) where T : class
    {
        if (_isDisposed)
            throw new ObjectDisposedException(nameof(AgentWebSocketClient), "instance has been disposed of");

        // Blocks until the first connect attempt has finished, whether it opened or failed.
        _completedReset.Wait();

        if (GetState() != WSState.Open)
        {
            throw new Exception("Not connected to Delta");
        }

        // The lock keeps one command in flight, since all replies share the single _buffer and
        // _receivedReset.
        lock (this)
        {
            byte[] b = command.GetBytes();

            // With data, the frame is the command bytes followed by the UTF-8 JSON of data;
            // without it, the command bytes alone.
            if (data != null)
            {
                using MemoryStream stream = new MemoryStream();
                stream.Write(b, 0, b.Length);
                stream.Flush();

                using StreamWriter sw = new StreamWriter(stream, Encoding.UTF8);
                _serializer.Serialize(sw, data);

                sw.Flush();

                b = stream.ToArray();
            }

            // Reset and clear before sending, so a signal or reply left from an earlier command
            // cannot be taken as this command's answer.
            _receivedReset.Reset();

            _buffer = null;
            _websocket.Send(b, 0, b.Length);

            if (GetState() != WSState.Open)
            {
                throw new Exception("Not connected to Delta");
            }

            // Waits with no timeout for a reply, a close or an error.
            _receivedReset.Wait();

            if (GetState() != WSState.Open)
            {
                throw new Exception("Not connected to Delta");
            }

            bool success = false;
            T? ret = default(T);

            string error = "The command was rejected by the server";

            if (_buffer?.Length > 0)
            {
                // A first byte of 0b11 means success, and any bytes after it are JSON for T; a
                // success with no body returns null.
                if (_buffer[0] == 0b11)
                {
                    success = true;
                    if (_buffer.Length > 1)
                    {
                        using MemoryStream stream = new MemoryStream(_buffer, 1, _buffer.Length - 1);
                        using StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                        ret = _serializer.Deserialize(sr, typeof(T)) as T;
                    }
                }
                else if (_buffer.Length > 1)
                {
                    // Any other status with a body carries the error text as UTF-8; without a body
                    // the default message is used.
                    error = Encoding.UTF8.GetString(_buffer, 1, _buffer.Length - 1);
                }
            }

            // An empty or missing buffer also ends here, so the caller gets either a result or an
            // exception.
            if (!success)
            {
                throw new Exception(error);
            }

            return ret;
        }
    }
    #endregion

    #region Close
    public void Dispose()
    {
        Dispose4(true);
    }

    /// <summary>
    /// Only the first call does anything; with isDisposing false only the flag is set, and the
    /// events and socket are left alone.
    /// </summary>
    protected void Dispose4(bool isDisposing)
    {
        if (_isDisposed)
            return;

        _isDisposed = true;

        if (isDisposing)
        {
            _completedReset?.Dispose();

            _websocket?.Dispose();

            _receivedReset?.Dispose();
        }
    }
    #endregion
}
