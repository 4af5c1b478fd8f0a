/*
 * Supplies a display label string through one call.
 */
namespace RalleZa.Service.Communication
{
    public interface ILabeled
    {
        string GetLabel();
    }
}
