using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using ELLEDEX.Framework.Utils;
using RalleZa;
using RalleZa.Service.RemoteControl;
using RalleZa.Types;
using RalleZa.Types.RD;
using RcRequestArguments = RalleZa.Service.RemoteControl.RcRequestArguments;

/// <summary>A remote control cache that saves itself in the registry and loads itself from the registry.</summary>
public sealed class RemoteControlRequestCache : IRemoteControlQueue
{
    /// <summary>The maximum number of connections that are kept in a dictionary.</summary>
    private const int MaxNumberOfConnectionsInVolatileMemory = 50;
    /// <summary>
    /// The number of hours to discard passwords after.
    /// </summary>
    private const int HoursToDiscardPasswordRegardlessOfUsage = 8;

    private static readonly TimeSpan TimeSpanToDiscardPasswordRegardlessOfUsage = TimeSpan.FromHours(HoursToDiscardPasswordRegardlessOfUsage);

    /// <summary>
    /// Holds only sessions attached with a customer id; it is null until ClearSessions has run, so
    /// the other members must not be called before that.
    /// </summary>
    private ConcurrentDictionary<string, RcRequestArguments> _argumentsDictionary;
    /// <summary>
    /// Pending requests live only in memory and are never written to the registry.
    /// </summary>
    private ConcurrentDictionary<string, RcRequestArguments> _argumentsDictionaryVolatile = new ConcurrentDictionary<string, RcRequestArguments>();
    private readonly object _volatileLock = new object();

    private static Registry GetSettingsRegistry()
    {
        return new Registry(@"SOFTWARE\" + GlobalBrandConfig.Instance.PublisherShortName + @"\PCMonitor\Volatile", false);
    }

    /// <summary>
    /// Adds or replaces the <paramref name="requestArguments"/> in the volatile dictionary, then prunes that dictionary.
    /// </summary>
    /// <param name="requestArguments">The request arguments to add.</param>
    /// <seealso cref="_argumentsDictionaryVolatile"/>
    public void EnqueueRequest(RcRequestArguments requestArguments)
    {
        // A repeated connection id replaces the earlier request instead of adding a second entry.
        _argumentsDictionaryVolatile.AddOrUpdate(requestArguments.ConnectionId, k => requestArguments, (k, v) => requestArguments);
        RemoveStaleEntriesFromDictionary(_argumentsDictionaryVolatile);
    }

    /// <summary>
    /// Attaches the <paramref name="customerId"/> and <paramref name="foldTypes"/> to the connection with <paramref name="connectionId"/>,
    /// then makes a long-term persistence.
    /// </summary>
    /// <param name="connectionId">The connection id.</param>
    /// <param name="customerId">The customer id.</param>
    /// <param name="foldTypes">The flag stored with the connection.</param>
    public void UpdateSession(string connectionId, int customerId, bool foldTypes)
    {
        // An unknown or already promoted connection id is ignored, so promoting the same id twice
        // has no effect.
        if (!_argumentsDictionaryVolatile.TryRemove(connectionId, out var connection))
        {
            return;
        }

        // Taken out of the volatile dictionary before being stored in the persisted one, so a
        // connection never sits in both.
        connection.MakePermanent();
        connection.CustomerId = customerId;
        connection.FoldTypes = foldTypes;

        _argumentsDictionary.AddOrUpdate(connectionId, k => connection, (k, v) => connection);
        RemoveStaleEntriesFromDictionary(_argumentsDictionary);
        SaveDictionary();
    }

    /// <summary>
    /// Removes the <see cref="RcRequestArguments"/> from the cache.
    /// </summary>
    /// <param name="connectionId">The connection id of the connection to remove.</param>
    /// <returns>The removed <see cref="RcRequestArguments"/> or null if the connection was not found.</returns>
    public RcRequestArguments PeekRequestArguments(string connectionId)
    {
        // Despite the name this removes the entry, and the registry is rewritten only when
        // something was actually removed.
        var removed = _argumentsDictionary.TryRemove(connectionId, out var o);
        if (removed)
        {
            SaveDictionary();
        }

        return o;
    }

    /// <summary>
    /// Gets the <see cref="RcRequestArguments"/> at <paramref name="connectionId"/>.
    /// </summary>
    /// <param name="connectionId">The connection id.</param>
    /// <returns>An <see cref="RcRequestArguments"/> object or <code>null</code> if the connection cannot be found.</returns>
    public RcRequestArguments Get(string connectionId)
    {
        if (!_argumentsDictionary.TryGetValue(connectionId, out var value))
        {
            return null;
        }

        return value;
    }

    /// <summary>Loads the cache from the registry.</summary>
    public void ClearSessions()

    {
            // Replaces the whole persisted dictionary; a missing or unreadable registry value
            // leaves an empty collection rather than a failure.
            lock (_volatileLock)

            {
                try
                {
                    _argumentsDictionary = LoadDictionaryFromRegistry();
                    if (RemoveStaleEntriesFromDictionary(_argumentsDictionary) > 0)
                    {
                        // Something was removed, save the updated version
                        SaveDictionary();
                    }

                    // Log number of connections added
                    TraceLogLocal($@"Loaded pcms connection passwords from the registry, {_argumentsDictionary.Count} password(s) loaded.", false);
                }
                catch (Exception ex)
                {
                    TraceLogLocal(@"Failed to load registry for pcms connection passwords to memory, creating a new collection.", false);
                    TraceLogLocal(ex);

                    _argumentsDictionary = new ConcurrentDictionary<string, RcRequestArguments>();
                }
            }

    }

    /// <summary>
    /// Gets the connection ids sorted by last use.
    /// </summary>
    public IEnumerable<string> ListSessionIds()
    {
        // Oldest use comes first.
        return _argumentsDictionary.OrderBy(kvp => kvp.Value.LastUsed).Select(kpv => kpv.Key);
    }

    /// <summary>
    /// Prunes the pcms connections that have not been updated for <see cref="TimeSpanToDiscardPasswordRegardlessOfUsage"/> time.
    /// </summary>
    /// <returns>The number of items that were removed successfully.</returns>
    private int RemoveStaleEntriesFromDictionary(ConcurrentDictionary<string, RcRequestArguments> dictionary)
    {
        var purgeCount = 0;

        // Older than n hours
        var oldestAllowedTimestamp = DateTimeOffset.Now.Subtract(TimeSpanToDiscardPasswordRegardlessOfUsage);

        // Keys are copied into a list before removal so the dictionary is not changed while it is
        // being enumerated.
        var keysToRemove = dictionary.Where(arg => arg.Value.LastUsed < oldestAllowedTimestamp).Select(arg => arg.Key).ToList();
        foreach (var connection in keysToRemove)
        {
            dictionary.TryRemove(connection, out _);
        }

        purgeCount += keysToRemove.Count;

        // After the age cut, keeps the 50 most recently used; for example 53 entries lose the 3
        // oldest.
        if (dictionary.Count > MaxNumberOfConnectionsInVolatileMemory)
        {
            var removeCandidates = dictionary.OrderByDescending(r => r.Value.LastUsed)
                                             .Skip(MaxNumberOfConnectionsInVolatileMemory)
                                             .Select(kvp => kvp.Key)
                                             .ToList();

            foreach (var removeCandidate in removeCandidates)
            {
                dictionary.TryRemove(removeCandidate, out _);
            }

            purgeCount += removeCandidates.Count;
        }

        if (purgeCount > 0)
        {
            // Reference comparison picks the log label; any dictionary other than the volatile one
            // is reported as local.
            TraceLogLocal($@"Pruned {purgeCount} old pcms connections from the {(dictionary == _argumentsDictionaryVolatile ? "volatile" : "local")} dictionary.", false);
        }

        return purgeCount;
    }

    /// <summary>Saves <see cref="_argumentsDictionary"/> to the registry.</summary>
    private void SaveDictionary()

    {
            lock (_volatileLock)

            {
                try
                {
                    // A failed write is only logged, leaving the earlier registry value in place
                    // while memory keeps the newer state.
                    GetSettingsRegistry().Write(SoftwareImplementationRegistryPersistentStorage.RemoteControlDictionaryKey, SerializeCache());
                    TraceLogLocal($@"Saved {_argumentsDictionary.Count} pcms connection passwords to the registry.", false);
                }
                catch (Exception ex)
                {
                    TraceLogLocal(@"Failed to save registry for pcms connection passwords to memory, some connection passwords might be lost.", false);
                    TraceLogLocal(ex);
                }
            }

    }

    /// <summary>
    /// Serializes the cache to a Base64 encoded string.
    /// </summary>
    /// <returns>The encoded string.</returns>
    private string SerializeCache()
    {
        var rcRequestArgumentsCollection = new RcRequestArgumentsCollection();
        // Only the request arguments, the flag and the last-used time are written; the customer id
        // and FoldTypes are not part of the saved entry.
        rcRequestArgumentsCollection.Arguments.Add(_argumentsDictionary.Select(e => new RalleZa.Types.RD.RcRequestArguments { RequestArguments = e.Value.RequestArguments, IsRcArguments = e.Value.IsRcArguments, LastUsed = Timestamp.FromDateTimeOffset(e.Value.LastUsed) }));

        using (var memoryStream = new MemoryStream())
        {
            var stream = new CodedOutputStream(memoryStream);
            rcRequestArgumentsCollection.WriteTo(stream);
            stream.Flush();
            return Convert.ToBase64String(memoryStream.ToArray());
        }
    }

    /// <summary>
    /// Deserializes the cache from a Base64 encoded string.
    /// </summary>
    /// <returns>The decoded dictionary.</returns>
    private ConcurrentDictionary<string, RcRequestArguments> LoadDictionaryFromRegistry()
    {
        var value = GetSettingsRegistry().Read(SoftwareImplementationRegistryPersistentStorage.RemoteControlDictionaryKey);

        var data = Convert.FromBase64String((string)value);
        var result = RcRequestArgumentsCollection.Parser.ParseFrom(data);

        // Rebuilt entries take their connection id from the arguments; two saved entries with the
        // same id make ToDictionary throw, and ClearSessions then starts empty.
        var dict = result.Arguments.Select(e => new RcRequestArguments(e.RequestArguments, e.IsRcArguments, e.LastUsed.ToDateTimeOffset()))
                         .ToDictionary(e => e.ConnectionId);

        TraceLogLocal($@"Loaded {dict.Count} pcms connection passwords from the registry.", false);
        return new ConcurrentDictionary<string, RcRequestArguments>(dict);
    }

    private static void TraceLogLocal(string message, bool useDebug)

    {
        {
            TraceLog.Trace(Subsystem.RemoteControl, message, useDebug);
        }

    }

    private static void TraceLogLocal(Exception exception)

    {
        {
            TraceLog.Trace(Subsystem.RemoteControl, exception, false);
        }

    }
}
