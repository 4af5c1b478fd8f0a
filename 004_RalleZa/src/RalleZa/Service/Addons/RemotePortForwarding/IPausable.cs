/*
 * Sets a paused flag, or resumes through a separate call.
 */
namespace RalleZa.Service.Addons.RemotePortForwarding
{
    public interface IPausable
    {
        void SetPaused(
            bool paused);

        void Resume();
    }
}
