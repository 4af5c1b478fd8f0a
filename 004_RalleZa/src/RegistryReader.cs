/*
 * Serves registry browsing requests on a background task. An encoded operation id is decoded into
 * a read request, validated, and answered with a RegistryReadResult that goes to the injected
 * result handler. GetRegistry holds the shared read lock for the whole read, so reads are refused
 * while that lock cannot be entered. GetKey builds the requested key with its sorted subkeys and
 * one page of values. GetSuperKeys rebuilds the tree from the root down to the key's parent.
 * Failures are mostly recorded as RegistryError codes on the returned keys and values rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using Microsoft.Win32;
using RalleZa.Types;
using RalleZa.Types.SystemRegistry;

/// <summary>
/// Provides methods for reading registry data.
/// </summary>
public sealed class RegistryReader
{
  private const string RegistryService = "RegistryService";
  private readonly RegistryUtilities _systemRegistryInterop;
  private readonly IRegistryResultHandler _resultHandler;
  /// <summary>
  /// Shared with other lock users; when TryEnterRead fails, the read is answered as SyncInProgress
  /// instead of waiting.
  /// </summary>
  private readonly ReaderWriterLockGuard _readLock;

  /// <summary>
  /// Create an instance of the RegistryReader.
  /// </summary>
  public RegistryReader(RegistryUtilities sys, IRegistryResultHandler resultHandler, ReaderWriterLockGuard readLock)
  {
    _systemRegistryInterop = sys;
    _resultHandler = resultHandler;
    _readLock = readLock;
  }

  /// <summary>
  /// Returns the registry content, async.
  /// </summary>
  public void ReadKeyInBackground(string operationId)
  {
    // The caller returns at once; the result arrives only through _resultHandler.OnReadResult.
    System.Threading.Tasks.Task.Run(()=>
    {
      var data = GetRegistry(operationId, out var responseId);
      // Results are delivered only when decoding produced a response id, so an error built before
      // responseId was set is not reported. A null result from GetRegistry is still passed on.
      if (responseId != null)
      {
        _resultHandler.OnReadResult(responseId, data);
      }
    });
  }

  /// <summary>
  /// Returns the registry content, sync.
  /// </summary>
  private RegistryReadResult GetRegistry(string operationId, out string responseId)
  {
    RegistryReadResult response = new RegistryReadResult();
    responseId = null;

    RegistryReadRequest readRequest;
    try
    {
      readRequest = _systemRegistryInterop.DecodeRegistryReadRequest(operationId, out responseId);
    }
    catch (Exception e)
    {
      var message = string.Format(RalleZa.CommandHandlers.Common.Constants.InvalidOperationIdMessage, operationId, e);
      TraceLog.Trace(RegistryService, message, false);
      response.Key = _systemRegistryInterop.CreateSystemRegistryKey(RegistryError.UnknownError, message);
      return response;
    }

    // These checks run before the lock is taken. An empty path, a path outside the root path, or
    // one ending in the delimiter is answered as KeyNotFound without touching the registry.
    if (string.IsNullOrWhiteSpace(readRequest.KeyPath) || !readRequest.KeyPath.StartsWith(SystemRegistry.Constants.RootKeyPath, StringComparison.OrdinalIgnoreCase) || readRequest.KeyPath.EndsWith(SystemRegistry.Constants.PathDelimeter, StringComparison.OrdinalIgnoreCase))
    {
      response.Key = _systemRegistryInterop.CreateSystemRegistryKey(RegistryError.KeyNotFound, null);
      return response;
    }

    // Every exit after this point goes through the finally below, which releases the read lock
    // once.
    if (!_readLock.TryEnterRead(RegistryService))
    {
      response.Key = _systemRegistryInterop.CreateSystemRegistryKey(RegistryError.SyncInProgress, null);
      TraceLog.Trace(RegistryService, $@"Skipping registry service on operation {responseId} - sync's bandwidth already in use.", false);
      return response;
    }

    try
    {
      TraceLog.Trace(RegistryService, $@"Processing registry read operation {responseId} on KeyPath: {operationId}", true);

      //A.) Retrieve registry value (Will not be returned if KeyPath is the ROOT path)
      try
      {
        response.Key = GetKey(readRequest.KeyPath, readRequest.IncludeSubkeys, readRequest.IncludeValues, readRequest.ValuesPageSize, readRequest.ValuesPageIndex);

        // A positive error code marks a failure; it is logged, and the result still carries that
        // code to the handler.
        if (response.Key.ErrorCode > 0)
          TraceLog.Trace(RegistryService, $@"Failed processing register operation {responseId} on key path {readRequest.KeyPath}. Issue: {response.Key.ErrorCode}, message: {response.Key.ErrorMessage}.", false);
      }
      catch (Exception exc)
      {
        var message = $@"Error occurred processing registry read operation {responseId} on key path {readRequest.KeyPath}: {exc}.";
        TraceLog.Trace(RegistryService, message, false);
        response.Key = new SystemRegistryKey {ErrorCode = RegistryError.UnknownError, ErrorMessage = message};
      }

      // When the key itself is missing, super keys are not read.
      if (response.Key.ErrorCode == RegistryError.KeyNotFound)
        return response;


      //B.) Retrieve regsitry super keys
      try
      {
        // Left null unless the request asks for ancestors.
        response.SuperKeys = readRequest.IncludeSuperKeys ? GetSuperKeys(readRequest.KeyPath) : null;

        if (response.SuperKeys?.ErrorCode > 0)
          TraceLog.Trace(RegistryService, $@"Failed processing register operation {responseId} on key path {readRequest.KeyPath}. Issue: {response.SuperKeys.ErrorCode}, message: {response.SuperKeys.ErrorMessage}.", false);
      }
      catch (Exception exc)
      {
        var message = $@"Error occurred processing registry read operation {responseId} on key path {readRequest.KeyPath}: {exc}.";
        TraceLog.Trace(RegistryService, message, false);
        response.SuperKeys = _systemRegistryInterop.CreateSystemRegistryKey(RegistryError.UnknownError, message);
      }

      return response;
    }
    catch (Exception exc)
    {
      TraceLog.Trace(RegistryService, $@"Failed registry operation {responseId}: {exc}", false);
      // Reached only by failures outside the inner handlers; the handler then receives a null
      // result.
      return null;
    }
    finally
    {
      _readLock.ExitRead(RegistryService);
    }
  }

  /// <summary>
  //  Returns the registry key and its children keys and values.
  /// </summary>
  private SystemRegistryKey GetKey(string keyPath, bool includeSubkeys, bool includeValues, int valuesPageSize, int valuesPageIndex)
  {
    //gyökér visszatérése.
    if (keyPath.Equals(SystemRegistry.Constants.RootKeyPath, StringComparison.OrdinalIgnoreCase))
      return GetRootKey(includeValues, valuesPageSize, valuesPageIndex);

    // Errors are reported on this object, whose KeyPath echoes the requested path.
    var root = new SystemRegistryKey {KeyPath = keyPath};
    //nyitás
    var sourceKey = RegistryUtilities.FindRootKey(keyPath, out var subPath);

    if (sourceKey == null)
    {
      root.ErrorCode = RegistryError.KeyNotFound;
      return root;
    }

    var sarc = RegistryError.NoError;
    string sarm = null;
    // With no subpath the hive key itself is used; otherwise the subkey is opened, and an open
    // failure fills sarc and sarm.
    var k = subPath == null
      ? sourceKey
      : _systemRegistryInterop.OpenKeyForParsing(sourceKey, subPath, out sarc, out sarm);

    //hiba
    if (sarc > 0)
    {
      if (subPath != null)
        k?.Dispose();
      root.ErrorCode = sarc;
      root.ErrorMessage = sarm;
      return root;
    }

    // Only a subkey opened above is disposed. A hive key returned by FindRootKey stays open, and a
    // null using target is allowed.
    using (subPath != null ? k : null)
    {
      if (includeSubkeys)
      {
        root.Subkeys = GetSubkeys(keyPath, k, out var arc, out var rm);
        root.HasSubkeys = root.Subkeys != null && CollectionChecks.ListHasItems(root.Subkeys);
        root.ErrorCode = arc;
        root.ErrorMessage = rm;
      }
      else
      {
        // Without the subkey list, TryQueryKeyInfo alone decides HasSubkeys.
        root.HasSubkeys = RegistryKeyInspector.TryQueryKeyInfo(k, out var arc);
        root.ErrorCode = arc;
      }

      if (includeValues)
      {
        root.Values = GetValues(k, valuesPageSize, valuesPageIndex, out var totalCount, out var category, out var rm);
        root.ValuesTotalCount = totalCount;
        // A value error overwrites any subkey error, so the later failure is the one reported.
        if (category > 0)
        {
          root.ErrorCode = category;
          root.ErrorMessage = rm;
        }
      }
    }

    return root;
  }

  /// <summary>
  /// Returns te key's ancestors.
  /// </summary>
  private SystemRegistryKey GetSuperKeys(string keyPath)
  {
    // The root's Subkeys list the hives and are the starting point of the walk.
    var root = GetRootKey(false, 0, 0);
    var pieces = keyPath.Trim().Split(new[] {SystemRegistry.Constants.PathDelimeter}, StringSplitOptions.RemoveEmptyEntries).ToList();

    //A.) Regisztrációs adatbázis egyedi kulcsainak felsorolása
    var category = RegistryError.NoError;
    string rm = null;
    var currentPath = SystemRegistry.Constants.RootKeyPath;
    RegistryKey currentKey = null;
    var current = root;

    var stack = new List<RegistryKey>();
    try
    {
      //kihagyjuk a gyökeret (KeyMap).
      for (var i = 1; i < pieces.Count - 1; i++)
      {
        var justKnownKeys = i == 1;
        currentPath = $@"{current.KeyPath}{SystemRegistry.Constants.PathDelimeter}{pieces[i]}";
        // Single throws when the path is not among the listed children. GetRegistry's super-key
        // handler then stores UnknownError.
        current = current.Subkeys.Single(s => s.KeyPath == currentPath);
        currentKey = justKnownKeys ? RegistryHives.RegistryHivesByName[pieces[i]] : currentKey?.OpenSubKey(pieces[i]);
        current.Subkeys = GetSubkeys(currentPath, currentKey, out category, out rm);
        if (category > 0)
        {
          current.ErrorCode = category;
          current.ErrorMessage = rm;
          // Stops at the first level that cannot be listed, so deeper ancestors stay unexpanded.
          break;
        }
        // Hive keys come from the shared RegistryHivesByName map and are not disposed; only keys
        // opened here are collected.
        if (!justKnownKeys)
          stack.Add(currentKey);
      }
    }
    finally
    {
      // Each key is disposed on its own, so one failing Dispose does not keep the others open.
      stack?.ForEach(s =>
      {
        try
        {
          s?.Dispose();
        }
        catch (Exception exc)
        {
          TraceLog.Trace(RegistryService, $@"Error disposing key {s?.Name}: {exc}", false);
        }
      });
    }

    return root;
  }

  /// <summary>
  /// Returns the root key with the list of the known registry keys.
  /// </summary>
  private SystemRegistryKey GetRootKey(bool getValues, int valuesPageSize, int valuesPageIndex)
  {
    return new SystemRegistryKey
    {
      KeyPath = SystemRegistry.Constants.RootKeyPath,
      Subkeys = GetKnownKeys(getValues, valuesPageSize, valuesPageIndex),
      HasSubkeys = true,
      ErrorCode = RegistryError.NoError,
      ErrorMessage = null
    };
  }

  /// <summary>
  /// Returns the list of the known registry keys.
  /// </summary>
  private List<SystemRegistryKey> GetKnownKeys(bool getValues, int valuesPageSize, int valuesPageIndex)
  {
    return RegistryHives.RegistryHivesByName.Select(k =>
    {
      RegistryError errorCode = RegistryError.NoError;
      string errorMessage = null;
      var totalCount = 0;
      var values = getValues
        ? GetValues(k.Value, valuesPageSize, valuesPageIndex, out totalCount, out errorCode, out errorMessage)
        : null;
      var jc = RegistryError.NoError;
      // An error from reading values takes precedence; otherwise the code from TryQueryKeyInfo is
      // reported.
      return new SystemRegistryKey {KeyPath = $@"{SystemRegistry.Constants.RootKeyPath}{SystemRegistry.Constants.PathDelimeter}{k.Key}", Subkeys = null, Values = values, ValuesTotalCount = totalCount, HasSubkeys = RegistryKeyInspector.TryQueryKeyInfo(k.Value, out jc), ErrorCode = errorCode == RegistryError.NoError ? jc : errorCode, ErrorMessage = errorMessage};
    })
      .ToList();
  }

  /// <summary>
  /// Returns the sorted list of subkeys.
  /// </summary>
  private List<SystemRegistryKey> GetSubkeys(string keyPath, RegistryKey key, out RegistryError errorCode, out string errorMessage)
  {
    errorCode = RegistryError.NoError;
    errorMessage = null;

    try
    {
      // Names are ordered case-insensitively, matching how registry names compare.
      var sortedSubkeyNames = key.GetSubKeyNames().OrderBy(o => o, StringComparer.OrdinalIgnoreCase);
      var subKeys = new List<SystemRegistryKey>();
      foreach (var subkeyName in sortedSubkeyNames)
        using (var k = _systemRegistryInterop.OpenKeyForParsing(key, subkeyName, out var arc, out var rm))
        {
          // Each child is opened only to learn whether it has subkeys and is disposed right after.
          // A child that cannot be opened gets its own error code rather than failing the whole
          // list.
          subKeys.Add(new SystemRegistryKey {KeyPath = $@"{keyPath}{SystemRegistry.Constants.PathDelimeter}{subkeyName}", HasSubkeys = k != null && RegistryKeyInspector.TryQueryKeyInfo(k, out var ssarc), ErrorCode = arc, ErrorMessage = rm});
        }

      return subKeys;
    }
    catch (Exception exc)
    {
      // UnauthorizedAccessException or SecurityException become AccessDenied, IOException becomes
      // KeyNotFound, and anything else UnknownError. The caller then gets a null list.
      errorCode = exc is UnauthorizedAccessException || exc is SecurityException
        ? RegistryError.AccessDenied
        : exc is IOException
          ? RegistryError.KeyNotFound
          : RegistryError.UnknownError;
      errorMessage = exc.Message;
      return null;
    }
  }

  /// <summary>
  /// Returns the list of the keys' values.
  /// </summary>
  private List<SystemRegistryValue> GetValues(RegistryKey key, int pageSize, int pageIndex, out int totalCount, out RegistryError errorCode, out string errorMessage)
  {
    var values = new List<SystemRegistryValue>();
    try
    {
      var valueNames = key.GetValueNames();

      // totalCount counts all values, not just the returned page, so callers can work out how many
      // pages exist.
      totalCount = valueNames?.Length ?? 0;
      errorMessage = null;
      errorCode = RegistryError.NoError;

      if (valueNames == null)
        return values;

      // Names are sorted only when IsWindowsEdition returns true for them; otherwise the order
      // from GetValueNames is kept.
      var sorted = !_systemRegistryInterop.IsWindowsEdition(valueNames)
        ? valueNames.AsEnumerable()
        : valueNames.OrderBy(o => o, StringComparer.OrdinalIgnoreCase);

      //Name
      foreach (var valueName in sorted.Skip(pageIndex * pageSize).Take(pageSize))
      {
        var sysRegVal = new SystemRegistryValue {Name = valueName};
        try
        {
          //Type
          sysRegVal.Type = key.GetValueKind(valueName);
          //Value
          sysRegVal.Data = RegistryUtilities.GetValueDisplay(key.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames), sysRegVal.Type);
        }
        catch (Exception exc)
        {
          // A value that cannot be read is still listed by name, carrying its error code.
          sysRegVal.Error = exc is UnauthorizedAccessException || exc is SecurityException
            ? RegistryError.AccessDenied
            : exc is IOException
              ? RegistryError.KeyNotFound
              : RegistryError.UnknownError;
        }
        values.Add(sysRegVal);
      }

      return values;
    }
    catch (Exception exc)
    {
      totalCount = 0;
      errorCode = exc is UnauthorizedAccessException || exc is SecurityException
        ? RegistryError.AccessDenied
        : exc is IOException
          ? RegistryError.KeyNotFound
          : RegistryError.UnknownError;
      errorMessage = exc.Message;
      return null;
    }
  }
}
