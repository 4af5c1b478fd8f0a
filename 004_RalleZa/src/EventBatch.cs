using RalleZa.Types.Unexpected.Collect;
using System;
using System.Collections.Concurrent;

/// <summary>
/// A batch of collected event entries.
/// </summary>
public sealed class EventBatch
{
    /// <summary>
    /// Not synchronized, unlike the entry bag. Set the source before the batch is shared across
    /// threads.
    /// </summary>
    private String _source;

    /// <summary>
    /// Gets the creation date and time.
    /// </summary>
    public readonly DateTime CreatedUtc = DateTime.UtcNow;

    /// <summary>
    /// Gets the collected <see cref="EventEntry"/>'s.
    /// </summary>
    private readonly ConcurrentBag<EventEntry> MatchedEntries = new ConcurrentBag<EventEntry>();

    /// <summary>
    /// Gets the source of the entries.
    /// </summary>
    public String GetSource() => _source;

    /// <summary>
    /// Sets the source of the entries.
    /// </summary>
    /// <param name="source"></param>
    public void SetSource(String source)
    {
        _source = source;
    }

    /// <summary>
    /// Gets a thread safe data set of all the matched entries.
    /// </summary>
    public EventEntry[] GetEntries() => MatchedEntries.ToArray();

    /// <summary>
    /// Adds an element to the matched entries synchronously.
    /// </summary>
    /// <param name="element"></param>
    public void AddEntry(EventEntry element)
    {
        // ConcurrentBag allows concurrent adds but keeps no order. GetEntries returns a snapshot
        // copy.
        MatchedEntries.Add(element);
    }
}
