/*
 * Lets the forms and the session agent talk through process-wide static events without holding
 * references to each other. Each kind of notification has its own private event with matching Add,
 * Remove and Raise methods. Whoever registers a handler receives every later Raise until it
 * removes that handler.
 */
using RalleZa.Types;
using RalleZa.Types.RebootPrompt;

internal sealed class CallbackEvents
{
    /// <summary>
    /// These are static, so one handler list per event is shared by the whole process. Adding the
    /// same handler twice makes it run twice on each raise.
    /// </summary>
    private static event SupportRequestHandler _supportRequestNotify;
    private static event TextHandler _textNotify;
    private static event StateHandler _stateNotify;
    private static event RebootPromptHandler _rebootPromptSelected;

    public static void AddSupportRequestHandler(SupportRequestHandler handler)
    {
        _supportRequestNotify += handler;
    }

    public static void RemoveSupportRequestHandler(SupportRequestHandler handler)
    {
        _supportRequestNotify -= handler;
    }

    /// <summary>
    /// Returns false when no handler is registered. If several handlers are attached, the multicast
    /// invoke returns only the last handler's bool.
    /// </summary>
    public static bool RaiseSupportRequest(SupportRequestNotification notification)
    {
        return _supportRequestNotify?.Invoke(notification) ?? false;
    }

    public static void AddTextHandler(TextHandler handler)
    {
        _textNotify += handler;
    }

    public static void RemoveTextHandler(TextHandler handler)
    {
        _textNotify -= handler;
    }

    public static bool RaiseTextRequest(string text)
    {
        // Uses the same result rule as RaiseSupportRequest: false with no handlers, otherwise the
        // last handler's return value.
        return _textNotify?.Invoke(text) ?? false;
    }

    public static void AddStateHandler(StateHandler handler)
    {
        _stateNotify += handler;
    }

    public static void RemoveStateHandler(StateHandler handler)
    {
        _stateNotify -= handler;
    }

    /// <summary>
    /// With no subscriber this does nothing, and the caller gets no sign that the state change went
    /// unheard.
    /// </summary>
    public static void RaiseState(bool state)
    {
        _stateNotify?.Invoke(state);
    }

    public static void AddRebootPromptHandler(RebootPromptHandler handler)
    {
        _rebootPromptSelected += handler;
    }

    public static void RemoveRebootPromptHandler(RebootPromptHandler handler)
    {
        _rebootPromptSelected -= handler;
    }

    public static void RaiseRebootPrompt(RebootPromptSelectedAction action)
    {
        _rebootPromptSelected?.Invoke(action);
    }

    /// <summary>
    /// The bool-returning delegates let a Raise call report whether the request was taken.
    /// StateHandler and RebootPromptHandler return nothing.
    /// </summary>
    public delegate bool TextHandler(string text);

    public delegate void RebootPromptHandler(RebootPromptSelectedAction action);

    public delegate bool SupportRequestHandler(SupportRequestNotification notification);

    public delegate void StateHandler(bool state);
}
