using System;
using System.IO;
using Google.Protobuf;

internal static partial class ReportStatisticsCache
{
    /// <summary>
    /// One module's statistics: the message its periodic samples build up, kept in a file of the
    /// storage folder between starts, and completed and sent as a report item.
    /// </summary>
    private sealed partial class MessageSource<T>
    {
        public MessageSource(ReportModule<T> module)
        {
            _module = module;
            _syncRoot = new object();
            _empty = Activator.CreateInstance<T>();
            _fileName = Path.Combine(_storageFolder, "ReportModule" + module.GetId() + ".dat");
            _current = Load() ?? _empty.Clone();
        }

        /// <summary>
        /// Takes a sample of a module collected periodically; the others take theirs as their
        /// report item is built (Serialize), so a pass, forced or not, leaves them as they are.
        /// </summary>
        bool IReportSource.Collect(bool force)
        {
            if (!_module.ShouldCollectPeriodically())
            {
                return true;
            }
            lock (_syncRoot)
            {
                if (!_module.IsMessageRelevant(_current))
                {
                    return false;
                }
                _isDirty = true;
                Save();
                return true;
            }
        }

        /// <summary>
        /// The report item: the samples so far, with one more taken now for a module collected
        /// before sending, completed by the module; when the module says so, the samples start
        /// over afterwards.
        /// </summary>
        byte[] IReportSource.Serialize()
        {
            lock (_syncRoot)
            {
                T message = _current.Clone();
                if (_module.ShouldCollectBeforeSend())
                {
                    _module.IsMessageRelevant(message);
                }
                if (_module.ShouldResetAfterMessage(message))
                {
                    _current = _empty.Clone();
                    _isDirty = false;
                    Save();
                }
                _snapshot = message;
                return _snapshot.ToByteArray();
            }
        }

        private T Load()
        {
            try
            {
                return File.Exists(_fileName) ? (T)_empty.Descriptor.Parser.ParseFrom(File.ReadAllBytes(_fileName)) : default(T);
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidProtocolBufferException || ex is UnauthorizedAccessException)
            {
                Log(_fileName, ex);
                return default(T);
            }
        }

        private void Save()
        {
            try
            {
                File.WriteAllBytes(_fileName, _current.ToByteArray());
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                Log(_fileName, ex);
            }
        }
    }
}
