/// <summary>
/// The automatic update modes a patch policy sets, valued as Windows Update's AUOptions policy
/// value takes them (the value is written as is). Both automatic-install modes install at the
/// scheduled time; whether a restart follows is a policy value of its own.
/// </summary>
internal enum AutomaticUpdateMode
{
    Disabled = 1,
    NotifyBeforeDownload = 2,
    Notify = 3,
    AutoInstallAndRebootAtScheduledTime = 4,
    AutomaticInstallAtScheduledTime = 4
}
