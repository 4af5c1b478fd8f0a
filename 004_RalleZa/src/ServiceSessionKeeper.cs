/*
 * Keeps an addon manager process running for the service. A background watcher thread calls
 * CheckAddonManagerHealthOperation once a minute, and that method asks ActionFactory to start the
 * manager in the service session. After the first success, each later successful start raises the
 * registered status callbacks. StopKeepAlive aborts the watcher, asks the client to stop the
 * manager, waits briefly and then kills the process. Dispose first sets _shutDown, so
 * StartKeepAlive and the watcher loop no longer start or check anything.
 */
using System;
using System.Threading;
using RalleZa.Service.Configuration;
using RalleZa.Types;

public sealed class ServiceSessionKeeper : IDisposable
{
	public delegate void StatusCallback();

	private StatusCallback _statusChangedEvent;
	private bool _started;
	/// <summary>
	/// Set while one health check runs, so that a second check arriving meanwhile returns false at
	/// once.
	/// </summary>
	private bool _restarting;
	/// <summary>
	/// Lets the first successful start pass without a notification. Only later starts notify.
	/// </summary>
	private bool _startedOnce;
	private Thread _watcher;
	private bool _shutDown;

	/// <summary>
	/// This is a lock-free add. The compare-exchange retries when another thread replaced the
	/// delegate between the read and the swap, so concurrent adds and removes are not lost.
	/// </summary>
	public void AddCallback(StatusCallback e)
	{
		StatusCallback statusChangedEvent = this._statusChangedEvent;
		StatusCallback comparand;

		do
		{
			comparand = statusChangedEvent;
			StatusCallback value = (StatusCallback)Delegate.Combine(comparand, e);
			statusChangedEvent = Interlocked.CompareExchange
			(ref this._statusChangedEvent, value, comparand);
		}
		while ((object)statusChangedEvent != (object)comparand);
	}

	/// <summary>
	/// This removal uses the same retry loop as AddCallback. Removing a callback that is not
	/// registered leaves the list unchanged.
	/// </summary>
	public void RemoveCallback(StatusCallback e)
	{
		StatusCallback statusChangedEvent = this._statusChangedEvent;
		StatusCallback comparand;

		do
		{
			comparand = statusChangedEvent;
			StatusCallback value = (StatusCallback)Delegate.Remove(comparand, e);
			statusChangedEvent = Interlocked.CompareExchange
			(ref this._statusChangedEvent, value, comparand);
		}
		while ((object)statusChangedEvent != (object)comparand);
	}

	public void StartKeepAlive()
	{
		if (this._shutDown)
		{
			return;
		}

		try
		{
			this.StartWatcher(true);
		}
		catch (Exception ex)
		{
			TraceError(ex);
		}
	}

	public void StopKeepAlive()
	{
		try
		{
			LogTrace("Stopping addon manager module");
			this.StopWatcher();
		}
		catch (Exception ex)
		{
			TraceError(ex);
		}
	}

	/// <summary>
	/// The timeout is in seconds and is raised to at least 2. The method polls every 2 seconds for
	/// timeout/2 rounds: a timeout of 7 gives 3 rounds, about 6 s at most. It stops early once the
	/// process is running and a client can be opened and disposed. It returns without error if that
	/// never happens.
	/// </summary>
	public void WaitForAddonManager(int timeout)
	{
		if (_shutDown)
		{
			throw new Exception("Addon Manager is going to shut down");
		}
		if (timeout < 2)
		{
			timeout = 2;
		}

		this.StartKeepAlive();
		// Runs one start attempt right away instead of waiting for the watcher's first one-minute
		// cycle.
		this.CheckAddonManagerHealthOperation();
		for (int i = 0; i < timeout / 2; i++)
		{
			if (!ActionFactory.IsAddonManagerRunning())
			{
				Thread.Sleep(TimeSpan.FromSeconds(2));
				continue;
			}

			try
			{
				using (AddonManagerClient.GetInstance())
				{
				}
			}
			catch
			{
				Thread.Sleep(TimeSpan.FromSeconds(2));
				continue;
			}

			break;
		}
	}

	public void Dispose()
	{
		this._shutDown = true;
		LogTrace("Set shutting down to true");
		StopKeepAlive();
	}

	/// <summary>
	/// When called with true, it sets _started and starts a thread only if none exists or the old
	/// one has stopped or aborted, so repeated calls do not create a second watcher. When called
	/// with false, it clears _started and aborts and drops the thread.
	/// </summary>
	private void StartWatcher(bool enableNotifications)
	{
		try
		{
			if (enableNotifications)
			{
				this._started = true;
				if (this._watcher == null ||
					this._watcher.ThreadState == ThreadState.Aborted ||
					this._watcher.ThreadState == ThreadState.Stopped)
				{
					LogTrace(StringLookup.GetString(-629710824));
					this._watcher = new Thread(() =>
					{
						try
						{
							while (this._started)
							{
								if (this._shutDown)
								{
									return;
								}
								this.CheckAddonManagerHealthOperation();
								// The one-minute sleep sets the health-check interval. _started
								// and _shutDown are read again only after it ends.
								Thread.Sleep(TimeSpan.FromMinutes(1));
							}
						}
						catch (ThreadAbortException)
						{
						}
						catch (Exception ex)
						{
							TraceError(ex);
						}
					});
					this._watcher.Name = "Addon Watcher Thread";
					this._watcher.Start();
					LogTrace("Started Addon watcher");
				}
				else if (this._watcher.ThreadState == ThreadState.Unstarted)
				{
					LogTrace(StringLookup.GetString(-629710824));
					this._watcher.Start();
					LogTrace("Started Addon watcher");
				}
			}
			else
			{
				this._started = false;
				if (this._watcher != null)
				{
					LogTrace(StringLookup.GetString(-629710703));
					this._watcher.Abort();
					this._watcher = null;
					LogTrace(StringLookup.GetString(-629710686));
				}
			}
		}
		catch (Exception ex)
		{
			TraceError(ex);
		}
	}

	// Top loop method
	private bool CheckAddonManagerHealthOperation()
	{
		if (this._restarting)
		{
			return false;
		}

		this._restarting = true;

		try
		{
			// The result is returned to the caller. Only a true result can raise the status
			// callbacks below.
			bool started = ActionFactory.StartAddonManagerInServiceSession(LogTrace, true);
			if (started)
			{
				if (!this._startedOnce)
				{
					this._startedOnce = true;
				}
				else
				{
					this.NotifyStatusChanged();
				}
			}
			return started;
		}
		catch (Exception e)
		{
			TraceError(e);
		}
		finally
		{
			// Cleared in finally, so an exception during the start does not block every later
			// check.
			this._restarting = false;
		}

		return false;
	}

	/// <summary>
	/// Stop the addon watcher
	/// </summary>
	private void StopWatcher()
	{
		// The watcher and the client stop run only if the keep-alive was started. The
		// wait-and-kill steps below run in every case.
		if (this._started)
		{
			try
			{
				this.StartWatcher(false);
			}
			catch
			{
			}

			try
			{
				using (AddonManagerClient addonManagerClient = AddonManagerClient.GetInstance())
				{
					addonManagerClient.Stop();
				}
			}
			catch
			{
			}
		}

		try
		{
			// Checks up to 5 times, 500 ms apart, about 2.5 s in all, for the process to exit
			// before it is killed.
			for (int counter = 0; counter < 5; counter++)
			{
				if (!ActionFactory.IsAddonManagerRunning())
				{
					break;
				}

				Thread.Sleep(500);
			}

			if (ActionFactory.IsAddonManagerRunning())
			{
				ActionFactory.KillAddonManager();
			}
		}
		catch
		{
		}
	}

	private void NotifyStatusChanged()
	{
		if (this._statusChangedEvent != null)
		{
			this._statusChangedEvent();
		}
	}

	private static void LogTrace(string message)
	{
		TraceLog.Trace(StringLookup.GetString(-629710602), message, false);
	}

	private static void TraceError(Exception e)
	{
		// A null exception is ignored and nothing is logged.
		if (e == null)
		{
			return;
		}
		LogTrace(e.ToString());
	}
}
