/*
 * Delivers Windows desktop-switch events to any number of handlers through a single out-of-context
 * WinEvent hook. RegisterHook and UnregisterHook share one lock and count registrations: the first
 * registration installs the hook, and removing the last one unhooks it. Handlers are combined into
 * one multicast delegate, which OnWinEvent, the callback given to Windows, calls for each event.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

public static class WinEventHook
{
    private const uint EVENT_SYSTEM_DESKTOPSWITCH = 0x0020;
    private const uint WINEVENT_OUTOFCONTEXT = 0x0000;

    /// <summary>
    /// Null while no hook is installed; it holds the handle returned by SetWinEventHook.
    /// </summary>
    private static IntPtr? _hookHandle;
    /// <summary>
    /// Number of registrations not yet unregistered; the hook is removed when it drops to zero.
    /// </summary>
    private static uint _eventCount;
    private static WinEventProc _eventHandler;
    [DllImport("user32.dll")]
    private static extern IntPtr SetWinEventHook(uint eventMin, uint eventMax, IntPtr hmodWinEventProc, WinEventProc pfnWinEventProc, uint idProcess, uint idThread, uint dwFlags);
    [DllImport("user32.dll")]
    private static extern bool UnhookWinEvent(IntPtr hWinEventHook);

    private static readonly object _lock = new object();
    /// <summary>
    /// A static readonly reference keeps the callback delegate reachable for as long as Windows may
    /// call it. A temporary delegate could be garbage collected while the hook still points at it.
    /// </summary>
    private static readonly WinEventProc _hookCallback = new WinEventProc(OnWinEvent);

    /// <summary>
    /// Compare-and-swap loop: the combined list is stored only if the field still holds the list it
    /// was built from; otherwise it is rebuilt from the newer value.
    /// </summary>
    private static void AddHandler(WinEventProc handler)
    {
        WinEventProc evtHndl = _eventHandler;
        WinEventProc prevEvtHndl;

        do
        {
            prevEvtHndl = evtHndl;
            WinEventProc newEvtHndl = (WinEventProc) Delegate.Combine(prevEvtHndl, handler);
            evtHndl = Interlocked.CompareExchange(ref _eventHandler, newEvtHndl, prevEvtHndl);
        } while ((object)evtHndl != (object)prevEvtHndl);
    }

    private static void RemoveHandler(WinEventProc handler)
    {
        WinEventProc evtHndl = _eventHandler;
        WinEventProc prevEvtHndl;

        do
        {
            prevEvtHndl = evtHndl;
            WinEventProc newEvtHndl = (WinEventProc) Delegate.Remove(prevEvtHndl, handler);
            evtHndl = Interlocked.CompareExchange(ref _eventHandler, newEvtHndl, prevEvtHndl);
        } while ((object)evtHndl != (object)prevEvtHndl);
    }

    public static void RegisterHook(WinEventProc handler)
    {
        lock (_lock)
        {
            // Desktop switches are Windows' own: elsewhere user32 has no SetWinEventHook, and no
            // hook is set.
            if (_hookHandle == null && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Watches only the desktop-switch event, with process and thread ids of 0, so
                // switches from any process are reported.
                _hookHandle = SetWinEventHook(EVENT_SYSTEM_DESKTOPSWITCH, EVENT_SYSTEM_DESKTOPSWITCH, IntPtr.Zero,
                    _hookCallback, 0, 0, WINEVENT_OUTOFCONTEXT);
            }
            AddHandler(handler);
            _eventCount++;
        }
    }

    public static void UnregisterHook(WinEventProc handler)
    {
        lock (_lock)
        {
            // The count is decremented and the handler removed before the zero check, so
            // unregistering the last handler unhooks in the same locked step.
            _eventCount--;
            RemoveHandler(handler);
            if (_hookHandle != null && _eventCount == 0)
            {
                UnhookWinEvent(_hookHandle.Value);
                _hookHandle = null;
            }
        }
    }

    private static void OnWinEvent(IntPtr hWinEventHook, uint eventType, IntPtr hwnd, int idObject,
        int idChild, uint dwEventThread, uint dwmsEventTime)
    {
        // The handler is read once, so the check and the call see the same value.
        WinEventProc handler = _eventHandler;
        if (handler != null)
        {
            handler(hWinEventHook, eventType, hwnd, idObject, idChild, dwEventThread, dwmsEventTime);
        }
    }

    public delegate void WinEventProc(IntPtr hWinEventHook, uint eventType, IntPtr hwnd, int idObject,
        int idChild, uint dwEventThread, uint dwmsEventTime);
}
