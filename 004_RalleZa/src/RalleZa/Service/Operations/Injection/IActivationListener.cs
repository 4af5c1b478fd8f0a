/*
 * Gate that tells whether to proceed and can also be set active.
 */
namespace RalleZa.Service.Operations.Injection
{
    internal interface IActivationListener : IProceedGate
    {
        void SetActive(
            bool active);
    }
}
