/*
 * Exposes an active flag that callers can read and set.
 */
namespace RalleZa.Service
{
    internal interface IRunState
    {
        bool IsActive();

        void SetActive(
            bool active);
    }
}
