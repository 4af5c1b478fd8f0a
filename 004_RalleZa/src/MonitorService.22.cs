using System;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using RalleZa.CommandHandlers.Automation;
using RalleZa.Types;
using Task = System.Threading.Tasks.Task;

/// <summary>
/// Members the other pieces call and no piece held: the starts of the two hand-written async state
/// machines (RandomDelayStateMachine, BackupStatusCheckStateMachine) and the state machine's fields.
/// </summary>
public sealed partial class MonitorService : ServiceBase, IRuleChecker, INotificationFilter, IErrorReporter, ICommandService, IDisposable
{
    /// <summary>
    /// Waits a random delay of up to 6 minutes, then syncs the notifications (RandomDelayStateMachine).
    /// </summary>
    private Task RunStartupAsync()
    {
        var stateMachine = new RandomDelayStateMachine { Service = this, Builder = AsyncTaskMethodBuilder.Create(), State = -1 };
        stateMachine.Builder.Start(ref stateMachine);
        return stateMachine.Builder.Task;
    }

    private sealed partial class BackgroundCheckHost
    {
        /// <summary>
        /// Reports the backup agent's installation status when it is due (BackupStatusCheckStateMachine).
        /// </summary>
        internal Task ProcessBackupAsync(CancellationToken token)
        {
            var stateMachine = new BackupStatusCheckStateMachine { Owner = this, Token = token, Builder = AsyncTaskMethodBuilder.Create(), State = -1 };
            stateMachine.Builder.Start(ref stateMachine);
            return stateMachine.Builder.Task;
        }

        internal partial struct BackupStatusCheckStateMachine
        {
            public int State;
            public AsyncTaskMethodBuilder Builder;
            public BackgroundCheckHost Owner;
            public CancellationToken Token;
            private TaskAwaiter awaiter;
        }
    }
}
