/*
 * Holds reboot-prompt bookkeeping as plain get/set pairs, with no validation or logic linking the
 * fields: a visibility mode, two flags, nullable timestamps, a snooze counter and a snooze list.
 * Each accessor reads or writes one private field whose name differs from the accessor's, so go by
 * the accessor to know what a field holds.
 */
using RalleZa.CommandHandlers.Automation;
using RalleZa.Common.Extensions;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Interfaces;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch;
using RalleZa.Types.RebootPrompt;
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class RebootPromptState
{
    /// <summary>
    /// Stores the value for SetDeferred and IsDeferred.
    /// </summary>
    private bool _waitingForClientReponse;
    /// <summary>
    /// Stores the prompt deadline for SetPromptDeadline and GetPromptDeadline.
    /// </summary>
    private DateTime? _lastPromptSent;
    private DateTime? _lastPromptReceived;
    /// <summary>
    /// Stores the time passed to SetSnoozeUntil.
    /// </summary>
    private DateTime? _lastCustomMessageReceived;
    /// <summary>
    /// Stores the flag for SetRebootPending and IsRebootPending.
    /// </summary>
    private bool _precaching;
    /// <summary>
    /// Stores the time passed to SetLastRebootTime.
    /// </summary>
    private DateTime? _lastUserPromptWindowPresentation;
    private int _snoozeCount;
    /// <summary>
    /// Visibility is Notifications until SetPromptVisibility changes it.
    /// </summary>
    private RebootPromptVisibility _visbility = RebootPromptVisibility.Notifications;
    private readonly List<RebootSnooze> _snoozes = new List<RebootSnooze>();

    public RebootPromptState()
    {

    }

    public void SetPromptVisibility(RebootPromptVisibility mode)
    {
        _visbility = mode;
    }

    public RebootPromptVisibility GetPromptVisibility()
    {
        return _visbility;
    }

    public void SetDeferred(bool value)
    {
        _waitingForClientReponse = value;
    }

    public bool IsDeferred()
    {
        return _waitingForClientReponse;
    }

    public List<RebootSnooze> GetSnoozes()
    {
        // Returns the live list, not a copy, so callers add and remove snoozes through it, and it
        // is never null. GetSnoozeCount is stored separately and does not follow this list's
        // length.
        return _snoozes;
    }

    public void SetPromptDeadline(DateTime? value)
    {
        _lastPromptSent = value;
    }

    public DateTime? GetPromptDeadline()
    {
        return _lastPromptSent;
    }

    public void SetLastPromptTime(DateTime? value)
    {
        _lastPromptReceived = value;
    }

    public DateTime? GetLastPromptTime()
    {
        return _lastPromptReceived;
    }

    public void SetSnoozeUntil(DateTime? value)
    {
        _lastCustomMessageReceived = value;
    }

    public DateTime? GetSnoozeUntil()
    {
        return _lastCustomMessageReceived;
    }

    public void SetRebootPending(bool value)
    {
        _precaching = value;
    }

    public bool IsRebootPending()
    {
        return _precaching;
    }

    public void SetLastRebootTime(DateTime? value)
    {
        _lastUserPromptWindowPresentation = value;
    }

    public DateTime? GetLastRebootTime()
    {
        return _lastUserPromptWindowPresentation;
    }

    public void SetSnoozeCount(int value)
    {
        _snoozeCount = value;
    }

    public int GetSnoozeCount()
    {
        return _snoozeCount;
    }
}
