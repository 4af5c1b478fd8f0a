/// <summary>
/// Factory method that creates an IDeviceHandle on request.
/// </summary>
public interface IHandleProvider
{
    IDeviceHandle CreateHandle();
}
