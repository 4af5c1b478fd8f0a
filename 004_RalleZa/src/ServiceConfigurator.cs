using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ServiceProcess;

/// <summary>
/// Sets what the service control manager does when the agent's service fails (advapi32
/// ChangeServiceConfig2, SERVICE_CONFIG_FAILURE_ACTIONS).
/// </summary>
internal sealed class ServiceConfigurator
{
    private const int SERVICE_CONFIG_FAILURE_ACTIONS = 2;

    private readonly ServiceController service;

    internal ServiceConfigurator(ServiceController service)
    {
        this.service = service;
    }

    /// <summary>
    /// The first, second and later failures' actions; the failure count is reset after
    /// resetPeriodSeconds without a failure.
    /// </summary>
    internal void SetRecoveryOptions(FailureAction firstFailure, FailureAction secondFailure, FailureAction subsequentFailures, int resetPeriodSeconds)
    {
        var actions = new[] { ToAction(firstFailure), ToAction(secondFailure), ToAction(subsequentFailures) };
        int actionSize = Marshal.SizeOf(typeof(SC_ACTION));
        IntPtr actionsBuffer = Marshal.AllocHGlobal(actionSize * actions.Length);
        try
        {
            for (int i = 0; i < actions.Length; i++)
            {
                Marshal.StructureToPtr(actions[i], actionsBuffer + i * actionSize, false);
            }

            var failureActions = new SERVICE_FAILURE_ACTIONS
            {
                dwResetPeriod = resetPeriodSeconds,
                cActions = actions.Length,
                lpsaActions = actionsBuffer
            };
            if (!ChangeServiceConfig2(service.ServiceHandle.DangerousGetHandle(), SERVICE_CONFIG_FAILURE_ACTIONS, ref failureActions))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
        finally
        {
            Marshal.FreeHGlobal(actionsBuffer);
        }
    }

    private static SC_ACTION ToAction(FailureAction action)
    {
        return action == FailureAction.ImmediateRestartAction
            ? new SC_ACTION { Type = SC_ACTION_TYPE.Restart, Delay = 0 }
            : new SC_ACTION { Type = SC_ACTION_TYPE.None, Delay = 0 };
    }

    internal enum FailureAction
    {
        None,
        ImmediateRestartAction
    }

    private enum SC_ACTION_TYPE
    {
        None = 0,
        Restart = 1
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct SC_ACTION
    {
        public SC_ACTION_TYPE Type;
        public int Delay;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct SERVICE_FAILURE_ACTIONS
    {
        public int dwResetPeriod;
        public string lpRebootMsg;
        public string lpCommand;
        public int cActions;
        public IntPtr lpsaActions;
    }

    [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern bool ChangeServiceConfig2(IntPtr hService, int dwInfoLevel, ref SERVICE_FAILURE_ACTIONS lpInfo);
}
