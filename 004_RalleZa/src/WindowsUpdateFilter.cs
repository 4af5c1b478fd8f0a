/*
 * Holds the criteria for picking updates: id, title, severity, an optional size limit, tags,
 * category and an optional release date. It is a plain set of get and set pairs with no validation
 * or defaults beyond the field defaults. The tags list is kept by reference, so changes to it
 * after SetTags show up in the filter.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Threading;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using Ionic.Zip;
using RalleZa.Types;

public sealed class WindowsUpdateFilter
{
    string _updateId;
    string _title;
    RalleZa.Types.WUUpdateSeverity _severity;
    /// <summary>
    /// Null until set, so readers must handle the case where no limit is given.
    /// </summary>
    decimal? _sizeLimit;
    List<string> _tags;
    RalleZa.Types.Addons.OSPatch.WindowsUpdates.ExtendedUpdateCategory _category;
    /// <summary>
    /// Null until set, like the size limit.
    /// </summary>
    DateTime? _releaseDate;

    public string GetUpdateId()
    {
        return _updateId;
    }

    public void SetUpdateId(string updateId)
    {
        _updateId = updateId;
    }

    public string GetTitle()
    {
        return _title;
    }

    public void SetTitle(string title)
    {
        _title = title;
    }

    public RalleZa.Types.WUUpdateSeverity GetSeverity()
    {
        return _severity;
    }

    public void SetSeverity(RalleZa.Types.WUUpdateSeverity severity)
    {
        _severity = severity;
    }

    public decimal? GetSizeLimit()
    {
        return _sizeLimit;
    }

    public void SetSizeLimit(decimal? sizeLimit)
    {
        _sizeLimit = sizeLimit;
    }

    public List<string> GetTags()
    {
        return _tags;
    }

    public void SetTags(List<string> tags)
    {
        // No copy is made, so the caller and the filter share the same list.
        _tags = tags;
    }

    public RalleZa.Types.Addons.OSPatch.WindowsUpdates.ExtendedUpdateCategory GetCategory()
    {
        return _category;
    }

    public void SetCategory(RalleZa.Types.Addons.OSPatch.WindowsUpdates.ExtendedUpdateCategory category)
    {
        _category = category;
    }

    public DateTime? GetReleaseDate()
    {
        return _releaseDate;
    }

    public void SetReleaseDate(DateTime? releaseDate)
    {
        _releaseDate = releaseDate;
    }
}
