/*
 * Exposes a single parameterless Initialize call for setup.
 */
namespace RalleZa.Service.Injection
{
    internal interface IInitializable
    {
        void Initialize();
    }
}
