using System;

/// <summary>
/// Disposable, so the owner must release the handle when done.
/// </summary>
public interface IDeviceHandle : IDisposable
{
    uint Reserve(uint size);

    IntPtr Query(uint index);

    uint SaveGpo(bool first, bool second, Guid firstId, Guid secondId);
}
