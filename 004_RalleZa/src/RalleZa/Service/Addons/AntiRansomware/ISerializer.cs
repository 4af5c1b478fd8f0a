/*
 * Generic text serializer: turns a value into a string and reads a T back from text.
 */
namespace RalleZa.Service.Addons.AntiRansomware
{
    using RalleZa.Service.Addons.RansomwareProtection.Types;


    public interface ISerializer
    {
        string Serialize<T>(T value);

        T Deserialize<T>(
            string text);
    }
}
