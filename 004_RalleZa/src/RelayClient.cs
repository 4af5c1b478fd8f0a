/*
 * Bridges a relay connection and a local TCP endpoint: bytes arriving from the relay are written
 * to the TCP stream, and a background task polls the TCP stream and sends what it reads back
 * through the relay. Open must run first, because it creates the cancellation source that the
 * relay handlers, the polling loop and GetTcpClient all read. CloseConnection cancels that source,
 * which stops the loop and any reconnecting, then closes both sides. The relay provider's Stopped
 * event also closes and disposes the client.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

using RalleZa.Types;

using RemoteControl.Common.Native;

using SuperSocket.ClientEngine;


public sealed class RelayClient : IDisposable
{
	private static readonly string Classname = StringResolver.GetString(-3871356);

	private readonly string _relayServerAddress;
	private readonly int _relayServerPort;
	private readonly IRelayConnectionProvider _relayConnectionProvider;
	private readonly object _syncRoot = new object();

	private readonly MarkerFileManager _applicationConnectionService;
	private TcpClient _tcpClient;
	private CancellationTokenSource _cts;
	private bool _isDisposed;

	private event EventHandler RelayDisconnected;

	private event EventHandler RelayOpened;

	public RelayClient(
		IRelayConnectionProvider relayConnectionProvider,
		MarkerFileManager service,
		string relayServerAddress,
		int relayServerPort)
	{
		_relayConnectionProvider = relayConnectionProvider;
		_applicationConnectionService = service;
		_relayConnectionProvider.DataReceived += (s, e) =>
		{
			if (_cts.IsCancellationRequested)
			{
				return;
			}

			try
			{
				// A refresh message only closes the current TCP client; the next GetTcpClient call
				// finds it disconnected and opens a new one.
				if (e.Data.Length == RelayConnectionProvider.RefreshMessageLength &&
					Encoding.ASCII.GetString(e.Data) == Encoding.ASCII.GetString(RelayConnectionProvider.RefreshMessage))
				{
					GetTcpClient()?.Close();
				}
				else
				{
					GetTcpClient()?.GetStream()?.Write(e.Data, 0, e.Data.Length);
				}
			}
			catch
			{
			}
		};
		_relayConnectionProvider.Stopped += (s, e) =>
		{
			RelayDisconnected?.Invoke(this, EventArgs.Empty);
			CloseConnection();
			Dispose();
		};

		_relayConnectionProvider.Errored += OnRelayConnectionProviderOnErrored;
		_relayServerAddress = relayServerAddress;
		_relayServerPort = relayServerPort;
	}

	public void AddStoppedHandler(EventHandler handler) => RelayDisconnected += handler;

	public void RemoveStoppedHandler(EventHandler handler) => RelayDisconnected -= handler;

	public void AddOpenedHandler(EventHandler handler) => RelayOpened += handler;

	public void RemoveOpenedHandler(EventHandler handler) => RelayOpened -= handler;

	private static void OnRelayConnectionProviderOnErrored(object sender, ErrorEventArgs errorEventArgs)
	{
		TraceLog.Trace(Classname, $"Error occurred: {errorEventArgs?.Exception?.Message}", false);
	}

	public Task Open(HeaderData headerData)
	{
		// The marker service is enabled before connecting and disabled in the finally block of
		// CloseConnection, even when closing throws.
		_applicationConnectionService.Enable();

		_cts = new CancellationTokenSource();
		_relayConnectionProvider.OpenConnection(headerData);
		// The cancellation source must exist before this call, because GetTcpClient only connects
		// while it is not cancelled.
		_tcpClient = GetTcpClient();
		var task = new Task(Stream, _cts.Token);
		task.Start();
		RelayOpened?.Invoke(this, EventArgs.Empty);
		return task;
	}

	public void CloseConnection()
	{
		try
		{
			_cts?.Cancel();
			GetTcpClient()?.Close();
			_relayConnectionProvider?.Close();
		}
		finally
		{
			try
			{
				_applicationConnectionService.Disable();
			}
			catch (Exception ex)
			{
				TraceLog.Trace(Classname, "ApplicationConnectionService fail: " + ex?.Message, false);
			}
		}
	}

	private void Stream()
	{
		var buffer = new byte[1024 * 4];
		var bytesRead = 0;

		while (!_cts.IsCancellationRequested)
		{
			try
			{
				var client = GetTcpClient();
				// Polls every 50 ms instead of blocking on Read, so the loop notices cancellation
				// within one sleep when no data arrives.
				if (!client.GetStream().DataAvailable)
				{
					Thread.Sleep(50);
					continue;
				}

				bytesRead = client.GetStream().Read(buffer, 0, buffer.Length);
				// Zero bytes means the peer closed the stream; closing the client here makes the
				// next GetTcpClient call reconnect.
				if (bytesRead == 0)
				{
					client?.Close();
					continue;
				}

				_relayConnectionProvider.Send(buffer, bytesRead);
			}
			catch
			{
			}
		}

		GetTcpClient()?.Close();
		_relayConnectionProvider?.Close();
	}

	private TcpClient GetTcpClient()
	{
		lock (_syncRoot)
		{
			// After cancellation no new client is created, and the existing one is returned so
			// callers can close it.
			if (!_cts.IsCancellationRequested)
			{
				if (_tcpClient == null || !_tcpClient.Connected)
				{
					_tcpClient?.Close();
					_tcpClient = CreateTcpClient();
				}
			}
		}

		return _tcpClient;
	}

	private TcpClient CreateTcpClient()
	{
		return new TcpClient(_relayServerAddress, _relayServerPort);
	}

	protected void Dispose(bool disposing)
	{
		// Runs once; later calls do nothing.
		if (!_isDisposed)
		{
			if (disposing)
			{
				(_relayConnectionProvider as IDisposable)?.Dispose();
				_tcpClient?.Close();
				_cts?.Dispose();
			}

			_isDisposed = true;
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
