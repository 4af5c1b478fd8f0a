/*
 * Maps each of the four AutomaticUpdate values to an AutomaticUpdateMode through one switch and
 * throws ArgumentException for any other value.
 */
using static RalleZa.Types.Addons.OSPatch.General.Types;

internal static class AutomaticUpdateMapper
{
    public static AutomaticUpdateMode ToPatchPriority(this AutomaticUpdate automaticUpdate)
    {
        switch (automaticUpdate)
        {
            case AutomaticUpdate.AUTOMATIC_UPDATE_AVAILABLE:
                return AutomaticUpdateMode.NotifyBeforeDownload;
            case AutomaticUpdate.AUTOMATIC_UPDATE_CONTROL_DISABLED:
                return AutomaticUpdateMode.Disabled;
            case AutomaticUpdate.AUTOMATIC_UPDATE_INSTALL:
                return AutomaticUpdateMode.AutoInstallAndRebootAtScheduledTime;
            case AutomaticUpdate.AUTOMATIC_UPDATE_INSTALL_NO_REBOOT:
                return AutomaticUpdateMode.AutomaticInstallAtScheduledTime;
            default:
                // Any value outside the four cases, such as an integer cast to the enum, ends
                // here, and the exception has no message.
                throw new System.ArgumentException();
        }
    }
}
