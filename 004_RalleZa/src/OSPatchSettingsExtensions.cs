/*
 * Stores OS patch scheduling values for an OSPatchAddon as string entries in its persisted
 * settings, keyed by resolved names. Each getter loads the settings. Each setter loads them,
 * changes one entry and saves the whole set back. The restart state is kept as the enum's integer
 * text. Dates go through two private helpers that store DateTime ticks as decimal text and read
 * them back as UTC.
 */
using RalleZa.Types.Addons.OSPatch;
using System;

internal static class OSPatchSettingsExtensions
{
    /// <summary>
    /// Returns Clear for a null addon, a missing entry or text that Enum.TryParse rejects. Parsing
    /// ignores case and accepts the numeric text that SetRestartState writes.
    /// </summary>
    public static RestartState GetRestartState(this OSPatchAddon addon)
    {
        if (addon != null)
        {
            var persisted = addon.LoadSettings();
            if (persisted.Entries.ContainsKey(StringResolver.GetString(-3817201)))
            {
                var value = persisted.Entries[StringResolver.GetString(-3817201)];
                if (Enum.TryParse(value, true, out RestartState restartState))
                    return restartState;
            }
        }

        return RestartState.Clear;
    }

    public static void SetRestartState(this OSPatchAddon addon, RestartState restartState)
    {
        var persisted = addon.LoadSettings();
        persisted.Entries[StringResolver.GetString(-3817201)] = ((int)restartState).ToString();
        addon.SavePersistedSettings(persisted);
    }

    public static DateTime? GetNextPatchWindow(this OSPatchAddon addon)
    {
        return GetUtcDateKeyFromPersistedAddonSettings(addon, StringResolver.GetString(-3817092));
    }

    public static void SetNextPatchWindow(this OSPatchAddon addon, DateTime? value)
    {
        SetUtcDateKeyFromPersistedAddonSettings(addon, StringResolver.GetString(-3817092), value);
    }

    public static DateTime? GetPatchWindowEnd(this OSPatchAddon addon)
    {
        return GetUtcDateKeyFromPersistedAddonSettings(addon, StringResolver.GetString(-3817116));
    }

    public static void SetPatchWindowEnd(this OSPatchAddon addon, DateTime? value)
    {
        SetUtcDateKeyFromPersistedAddonSettings(addon, StringResolver.GetString(-3817116), value);
    }

    public static DateTime? GetScheduledRebootTime(this OSPatchAddon addon)
    {
        return GetUtcDateKeyFromPersistedAddonSettings(addon, StringResolver.GetString(-3817148));
    }

    public static void SetScheduledRebootTime(this OSPatchAddon addon, DateTime? value)
    {
        SetUtcDateKeyFromPersistedAddonSettings(addon, StringResolver.GetString(-3817148), value);
    }

    /// <summary>
    /// Returns null for a null addon, a missing key, text that isn't a long, or a tick count
    /// outside DateTime's range; that last case makes the constructor throw, and the exception is
    /// swallowed here. A result is always marked UTC, whatever kind was written.
    /// </summary>
    private static DateTime? GetUtcDateKeyFromPersistedAddonSettings(IAddon addon, string key)
    {
        if (addon == null)
        {
            return null;
        }

        var persisted = addon.LoadSettings();
        if (persisted.Entries.ContainsKey(key))
        {
            var serialized = persisted.Entries[key];
            if (long.TryParse(serialized, out long value))
            {
                try { return new DateTime(value, DateTimeKind.Utc); }
                catch { }
            }
        }
        return null;
    }

    /// <summary>
    /// A null addon is ignored and nothing is saved. Only the tick count is stored, so the
    /// DateTimeKind is lost: a value with Ticks 1000 becomes the text "1000" and reads back as UTC.
    /// A null value removes the key, and the settings are saved in both cases.
    /// </summary>
    private static void SetUtcDateKeyFromPersistedAddonSettings(AddonAgent addon, string key, DateTime? value)
    {
        if (addon == null)
        {
            return;
        }

        var persisted = addon.LoadSettings();
        if (value.HasValue)
        {
            persisted.Entries[key] = value.Value.Ticks.ToString();
        }
        else if (persisted.Entries.ContainsKey(key))
        {
            persisted.Entries.Remove(key);
        }
        addon.SavePersistedSettings(persisted);
    }
}
