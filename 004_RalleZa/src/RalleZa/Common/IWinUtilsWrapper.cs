namespace RalleZa.Common
{
    /// <summary>
    /// Facts about the Windows version the agent runs on, behind an interface for the components
    /// that decide by them.
    /// </summary>
    internal interface IWinUtilsWrapper
    {
        bool IsPostVistaOS();

        bool IsWindowsServer2012R2OrLatter();

        bool Is64BitOs();
    }
}
