/*
 * Queues folder-browse requests, keeping at most one waiting request per session, and runs them
 * one at a time on a single background polling loop through FolderBrowserV2. BrowseFolderAsync
 * builds a request with a 20-second cancellation and replaces any waiting request of the same
 * session. It also cancels that session's running request, completes each displaced caller with a
 * superseded result, and then wakes the loop. The loop waits on a TaskCompletionSource that
 * WakePolling completes and WaitForRequestAsync re-arms, then drains a snapshot of the waiting
 * sessions. Dispose cancels the running request, wakes the loop, waits up to five seconds and
 * completes the remaining callers as cancelled.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Recording;
using RalleZa.Types;

/// <summary>
/// Selects the newest folder-browse request for each session and runs
/// the requests one at a time.
/// </summary>
public sealed class BrowseCoordinator : IDisposable
{
	private readonly SessionRecordingManager _manager;
	private readonly Func<bool> _isServiceOrElevatedSession;
	private readonly object _synchronization = new object();
	private readonly object _pollingNotification = new object();
	/// <summary>
	/// Keyed by effective session id, so each session has at most one waiting request; changes that
	/// also read or set _active are made under _synchronization.
	/// </summary>
	private readonly ConcurrentDictionary<string, BrowseRequest> _pending =
		new ConcurrentDictionary<string, BrowseRequest>();
	/// <summary>
	/// WakePolling completes this and WaitForRequestAsync replaces it once consumed; asynchronous
	/// continuations keep the polling loop from resuming inline on the thread that completes it
	/// while _pollingNotification is held.
	/// </summary>
	private TaskCompletionSource<bool> _newRequest =
		new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
	private Task _pollingTask;
	/// <summary>
	/// The request now being run, read and written only under _synchronization, so a newer request
	/// of the same session can find and cancel it.
	/// </summary>
	private BrowseRequest _active;
	/// <summary>
	/// 0 while usable, set to 1 exactly once by the Interlocked exchange in Dispose.
	/// </summary>
	private int _disposed;

	/// <summary>
	/// Creates the coordinator and starts its polling loop.
	/// </summary>
	/// <param name="manager">Finds and opens the session worker.</param>
	/// <param name="isServiceOrElevatedSession">Detects service sessions.</param>
	public BrowseCoordinator(SessionRecordingManager manager,
		Func<bool> isServiceOrElevatedSession)
	{
		_manager = manager;
		_isServiceOrElevatedSession = isServiceOrElevatedSession;
		// The loop runs synchronously until its first await, so it is already waiting when the
		// constructor returns.
		_pollingTask = StartPollingAsync();
	}

	private bool IsDisposed()
	{
		return _disposed != 0;
	}

	/// <summary>
	/// Queues a browse request; an earlier request of the same session is superseded.
	/// </summary>
	/// <param name="query">Session, root, folder, and page to read.</param>
	/// <returns>Folder data, an error, a timeout, or a superseded result.</returns>
	public Task<FolderContentV2> BrowseFolderAsync(FolderBrowseQuery query)
	{
		if (query == null)
			throw new ArgumentNullException(nameof(query));
		if (IsDisposed())
			throw new ObjectDisposedException(nameof(BrowseCoordinator));

		query.Normalize();
		// A query without a session id gets a fresh GUID, so it can neither supersede nor be
		// superseded by another request.
		string sessionId = string.IsNullOrEmpty(query.SessionId)
			? Guid.NewGuid().ToString()
			: query.SessionId;
		CancellationTokenSource cancellation = CreateCancellation();
		TaskCompletionSource<FolderContentV2> completion =
			new TaskCompletionSource<FolderContentV2>();
		BrowseRequest incoming = new BrowseRequest(
			query,
			sessionId,
			completion,
			cancellation);
		BrowseRequest oldActive = null;
		BrowseRequest replaced = null;
		lock (_synchronization)
		{
			// Checked again inside the lock because Dispose may have begun after the first check;
			// the request was never queued, so its cancellation source is released here.
			if (IsDisposed())
			{
				cancellation.Dispose();
				throw new ObjectDisposedException(
					nameof(BrowseCoordinator));
			}
			if (_active != null && _active.SessionId == sessionId)
				oldActive = _active;
			BrowseRequest existing;
			if (_pending.TryRemove(sessionId, out existing))
				replaced = existing;
			_pending.TryAdd(sessionId, incoming);
		}
		if (oldActive != null)
		{
			// The superseded result is set before cancelling, so the later TrySetResult in Run has
			// no effect. The source is only cancelled, not disposed, because Run still uses it and
			// disposes it itself.
			oldActive.Completion.TrySetResult(
				FolderContentV2.CreateSuperseded(oldActive.Query));
			try { oldActive.Cancellation.Cancel(); } catch { }
		}
		if (replaced != null)
		{
			// This request never started, so nothing else touches its cancellation source and it
			// can be disposed here.
			replaced.Completion.TrySetResult(
				FolderContentV2.CreateSuperseded(replaced.Query));
			try { replaced.Cancellation.Dispose(); } catch { }
		}
		WakePolling();
		return completion.Task;
	}

	private void WakePolling()
	{
		lock (_pollingNotification)
		{
			_newRequest.TrySetResult(true);
		}
	}

	private Task WaitForRequestAsync()
	{
		lock (_pollingNotification)
		{
			// A consumed signal is replaced; the new one starts completed if requests are still
			// waiting, so one queued after the last snapshot is not missed.
			if (_newRequest.Task.IsCompleted)
			{
				_newRequest = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
				if (!_pending.IsEmpty)
					_newRequest.TrySetResult(true);
			}
			return _newRequest.Task;
		}
	}

	private static CancellationTokenSource CreateCancellation()
	{
		CancellationTokenSource cancellation =
			new CancellationTokenSource();
		// The 20-second limit covers both the time spent queued and the time spent running.
		cancellation.CancelAfter(TimeSpan.FromSeconds(20));
		return cancellation;
	}

	private async Task StartPollingAsync()
	{
		while (!IsDisposed())
		{
			// Any exception from the wait ends the loop.
			try { await WaitForRequestAsync().ConfigureAwait(false); }
			catch { break; }
			if (IsDisposed())
				break;
			ProcessPendingRequests();
		}
	}

	private void ProcessPendingRequests()
	{
		// Works on a snapshot of keys; sessions queued meanwhile are handled on the next pass
		// because WaitForRequestAsync re-arms while _pending is non-empty.
		string[] sessionIds = _pending.Keys.ToArray();
		foreach (string sessionId in sessionIds)
		{
			if (IsDisposed())
				break;
			BrowseRequest next;
			lock (_synchronization)
			{
				// Removing from _pending and setting _active under one lock means
				// BrowseFolderAsync always finds a session's request either waiting or active.
				if (!_pending.TryRemove(sessionId, out next))
					continue;
				_active = next;
			}
			Run(next);
		}
	}

	private void Run(BrowseRequest browse)
	{
		FolderContentV2 result;
		try
		{
			// The request may already have timed out while queued, or been cancelled by Dispose.
			if (browse.Cancellation.IsCancellationRequested)
			{
				result = CreateCancelledResult(browse);
			}
			else
			{
				FolderBrowserV2 browser = new FolderBrowserV2(
					browse.Query,
					_manager,
					browse.Cancellation.Token);
				// A null detector counts as not a service session.
				bool serviceSession = _isServiceOrElevatedSession != null
					&& _isServiceOrElevatedSession();
				result = browser.Execute(serviceSession);
			}
		}
		catch (OperationCanceledException)
		{
			result = CreateCancelledResult(browse);
		}
		catch (Exception exception)
		{
			result = FolderContentV2.CreateError(
				browse.Query,
				exception.Message);
		}
		finally
		{
			// _active is cleared before completing, so a later request of this session does not
			// try to cancel a finished run.
			lock (_synchronization)
			{
				_active = null;
			}
		}
		// Has no effect if the caller was already given a superseded result.
		browse.Completion.TrySetResult(result);
		try { browse.Cancellation.Dispose(); } catch { }
	}

	private FolderContentV2 CreateCancelledResult(BrowseRequest browse)
	{
		// After Dispose, a cancellation is reported as an error rather than a timeout.
		if (IsDisposed())
		{
			return FolderContentV2.CreateError(
				browse.Query,
				"Recording directory browser was disposed.");
		}
		return FolderContentV2.CreateTimeout(browse.Query);
	}

	/// <summary>
	/// Cancels active and pending requests and releases waiting callers.
	/// </summary>
	public void Dispose()
	{
		// Only the first call proceeds; later calls return at once.
		if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
			return;
		lock (_synchronization)
		{
			if (_active != null)
			{
				try { _active.Cancellation.Cancel(); }
				catch { }
			}
		}
		WakePolling();
		if (_pollingTask != null && !_pollingTask.IsCompleted)
			_pollingTask.Wait(TimeSpan.FromSeconds(5));
		foreach (KeyValuePair<string, BrowseRequest> entry in _pending)
		{
			entry.Value.Completion.TrySetCanceled();
			try { entry.Value.Cancellation.Dispose(); }
			catch { }
		}
		_pending.Clear();
	}

	/// <summary>
	/// Bundles the query, its effective session id, the caller's completion source and the
	/// request's timeout cancellation source.
	/// </summary>
	private sealed class BrowseRequest
	{
		public readonly FolderBrowseQuery Query;
		public readonly string SessionId;
		public readonly TaskCompletionSource<FolderContentV2> Completion;
		public readonly CancellationTokenSource Cancellation;

		public BrowseRequest(FolderBrowseQuery query, string sessionId,
			TaskCompletionSource<FolderContentV2> completion,
			CancellationTokenSource cancellation)
		{
			Query = query;
			SessionId = sessionId;
			Completion = completion;
			Cancellation = cancellation;
		}
	}
}
