/*
 * Tells through one boolean whether an operation may proceed.
 */
namespace RalleZa.Service.Operations.Injection
{
    internal interface IProceedGate
    {
        bool CanProceed();
    }
}
