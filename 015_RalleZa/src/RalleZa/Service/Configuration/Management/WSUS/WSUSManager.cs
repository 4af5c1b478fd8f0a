using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.Types;
using UpdateServices;

namespace RalleZa.Service.Configuration.Management.WSUS
{
    /// <summary>
    /// The update server (WSUS) on this computer, through its administration API: the server's
    /// overview, its computers and groups, its updates and their approvals, and its synchronizations,
    /// with <see cref="SynchronizationFinished"/> raised for each one that ends while
    /// EnableSynchronizationFinishedNotification is on. Computers that report to downstream servers
    /// count where the settings include them (RuntimeSettings.WSUSIncludeDownstreamComputers).
    /// An update counts for a computer unless it is declined; a computer needs it while it is not
    /// installed, downloaded or installed waiting for a restart.
    /// </summary>
    public class WSUSManager : IDisposable
    {
        private static readonly WSUSUpdateStatus[] NeededStatuses = { WSUSUpdateStatus.NotInstalled, WSUSUpdateStatus.Downloaded, WSUSUpdateStatus.InstalledPendingReboot };

        private readonly TimeSpan checkInterval;
        private readonly object sync = new object();
        private Timer checkTimer;
        private HashSet<string> finishedSynchronizations;

        public WSUSManager()
            : this(TimeSpan.FromMinutes(1))
        {
        }

        /// <summary>checkInterval: how often the synchronizations are read while their notification is on.</summary>
        public WSUSManager(TimeSpan checkInterval)
        {
            this.checkInterval = checkInterval;
        }

        /// <summary>Raised for each synchronization that ends, while EnableSynchronizationFinishedNotification is on.</summary>
        public event Action<WSUSSynchronizationFinishedArguments> SynchronizationFinished;

        /// <summary>
        /// Starts or stops reading the synchronizations for SynchronizationFinished; those that ended
        /// before it was turned on are not reported.
        /// </summary>
        public bool EnableSynchronizationFinishedNotification
        {
            get
            {
                lock (sync)
                {
                    return checkTimer != null;
                }
            }
            set
            {
                lock (sync)
                {
                    if (value == (checkTimer != null))
                    {
                        return;
                    }
                    if (value)
                    {
                        finishedSynchronizations = new HashSet<string>(UpdateServer.Read(server => server.History.Where(run => run.EndTime.HasValue).Select(run => run.Id).ToList()));
                        checkTimer = new Timer(CheckSynchronizations, null, checkInterval, checkInterval);
                    }
                    else
                    {
                        checkTimer.Dispose();
                        checkTimer = null;
                    }
                }
            }
        }

        public WSUSOverview GetOverview()
        {
            return UpdateServer.Read(server =>
            {
                List<WSUSComputer> computers = Computers(server).Select(computer => ToComputer(server, computer)).ToList();
                List<Update> updates = server.Updates.Where(update => !update.Declined).ToList();
                return new WSUSOverview
                {
                    ServerName = server.Name,
                    Version = server.Version,
                    ComputerCount = computers.Count,
                    ComputersNeedingUpdates = computers.Count(computer => computer.NeededCount > 0),
                    ComputersWithErrors = computers.Count(computer => computer.FailedCount > 0),
                    UpdateCount = updates.Count,
                    UnapprovedUpdates = updates.Count(update => ApprovalState(update) == WSUSUpdateApprovalState.NotApproved),
                    LastSynchronizationTime = LastSynchronization(server)?.EndTime
                };
            });
        }

        public WSUSSynchronizationInfo GetSynchronizationInfo()
        {
            return UpdateServer.Read(server =>
            {
                Synchronization last = LastSynchronization(server);
                return new WSUSSynchronizationInfo
                {
                    Status = server.History.Any(run => !run.EndTime.HasValue) ? WSUSSynchronizationStatus.Running : WSUSSynchronizationStatus.NotProcessing,
                    SynchronizeAutomatically = server.SynchronizeAutomatically,
                    LastSynchronizationTime = last?.EndTime,
                    LastSynchronizationResult = last == null ? WSUSSynchronizationResult.Unknown : Result(last)
                };
            });
        }

        /// <summary>Runs a synchronization and waits until it ends.</summary>
        public WSUSSynchronizationDetails RunSynchronizationNow()
        {
            string id = UpdateServer.StartSynchronization();
            TimeSpan poll = checkInterval < TimeSpan.FromSeconds(1) ? checkInterval : TimeSpan.FromSeconds(1);
            Synchronization run;
            while (!(run = UpdateServer.Read(server => server.History.First(item => item.Id == id))).EndTime.HasValue)
            {
                Thread.Sleep(poll);
            }
            return UpdateServer.Read(server => new WSUSSynchronizationDetails
            {
                Result = Result(run),
                NewUpdates = run.NewUpdates,
                RevisedUpdates = run.RevisedUpdates,
                ExpiredUpdates = run.ExpiredUpdates
            });
        }

        /// <summary>Starts a synchronization, or stops the one that runs.</summary>
        public void ExecuteSynchronizationCommand(WSUSSynchronizationCommand command)
        {
            switch (command)
            {
                case WSUSSynchronizationCommand.Start:
                    UpdateServer.StartSynchronization();
                    break;
                case WSUSSynchronizationCommand.Stop:
                    UpdateServer.StopSynchronization();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command), command, "No such synchronization command.");
            }
        }

        /// <summary>The synchronizations, newest first; arguments holding a number N: the newest N.</summary>
        public WSUSSynchronizationHistoryItems GetSynchronizationHistoryItems(string arguments)
        {
            IEnumerable<Synchronization> runs = UpdateServer.Read(server => server.History.AsEnumerable().Reverse().ToList());
            if (int.TryParse(arguments, out int count) && count > 0)
            {
                runs = runs.Take(count);
            }
            return new WSUSSynchronizationHistoryItems
            {
                Items = runs.Select(run => new WSUSSynchronizationHistoryItem { Id = run.Id, StartTime = run.StartTime, EndTime = run.EndTime, Result = Result(run) }).ToList()
            };
        }

        public WSUSSynchronizationHistoryItemDetails GetSynchronizationHistoryItemDetails(string id)
        {
            Synchronization run = UpdateServer.Read(server => server.History.FirstOrDefault(item => item.Id == id))
                ?? throw new ArgumentException("No synchronization has the id " + id + ".");
            return new WSUSSynchronizationHistoryItemDetails
            {
                Id = run.Id,
                StartTime = run.StartTime,
                EndTime = run.EndTime,
                Result = Result(run),
                NewUpdates = run.NewUpdates,
                RevisedUpdates = run.RevisedUpdates,
                ExpiredUpdates = run.ExpiredUpdates,
                ErrorText = run.Error
            };
        }

        /// <summary>The computers of a group (all when none is given), in a state when one is given.</summary>
        public WSUSComputers GetComputers(WSUSGetComputersParameters parameters)
        {
            List<WSUSComputer> computers = UpdateServer.Read(server => Computers(server)
                .Where(computer => parameters?.GroupId == null || computer.GroupIds.Contains(parameters.GroupId))
                .Select(computer => ToComputer(server, computer))
                .Where(computer => parameters?.Status == null || computer.Status == parameters.Status)
                .ToList());
            return new WSUSComputers { TotalCount = computers.Count, Computers = computers };
        }

        /// <summary>The computers whose name or address holds the text.</summary>
        public WSUSSearchComputersResult SearchComputers(string text)
        {
            return new WSUSSearchComputersResult
            {
                Text = text,
                Computers = UpdateServer.Read(server => Computers(server)
                    .Where(computer => Holds(computer.Name, text) || Holds(computer.IPAddress, text))
                    .Select(computer => ToComputer(server, computer)).ToList())
            };
        }

        /// <summary>A computer with its groups and the state of each update that counts for it.</summary>
        public WSUSComputerDetails GetComputerDetails(string id)
        {
            return UpdateServer.Read(server =>
            {
                List<Computer> computers = Computers(server);
                Computer computer = computers.FirstOrDefault(item => item.Id == id) ?? throw new ArgumentException("No computer has the id " + id + ".");
                WSUSComputer summary = ToComputer(server, computer);
                return new WSUSComputerDetails
                {
                    Id = computer.Id,
                    Name = computer.Name,
                    IPAddress = computer.IPAddress,
                    OSDescription = computer.OSDescription,
                    LastSyncTime = computer.LastSyncTime,
                    LastReportedStatusTime = computer.LastReportedStatusTime,
                    Status = summary.Status,
                    Groups = server.Groups.Where(group => computer.GroupIds.Contains(group.Id)).Select(group => ToGroup(computers, group)).ToList(),
                    Updates = server.Updates.Where(update => !update.Declined).Select(update =>
                    {
                        WSUSUpdate item = ToUpdate(computers, update);
                        item.Status = Status(computer, update.Id);
                        return item;
                    }).ToList()
                };
            });
        }

        /// <summary>
        /// The updates of a view (all, critical, security), in an approval state when one is given,
        /// that some computer needs, failed or installed as the status filter asks.
        /// </summary>
        public WSUSUpdates GetUpdates(WSUSUpdateListParameters parameters)
        {
            parameters = parameters ?? new WSUSUpdateListParameters();
            List<WSUSUpdate> updates = UpdateServer.Read(server => Updates(server, Computers(server), parameters));
            return new WSUSUpdates { TotalCount = updates.Count, Updates = updates };
        }

        private static List<WSUSUpdate> Updates(UpdateServerData server, List<Computer> computers, WSUSUpdateListParameters parameters)
        {
            return server.Updates
                .Where(update => parameters.Preset == WSUSUpdatePreset.AllUpdates
                    || (parameters.Preset == WSUSUpdatePreset.CriticalUpdates && update.Classification == "Critical Updates")
                    || (parameters.Preset == WSUSUpdatePreset.SecurityUpdates && update.Classification == "Security Updates"))
                .Where(update => parameters.ApprovalState == null || ApprovalState(update) == parameters.ApprovalState)
                .Where(update => parameters.Status == WSUSUpdateStatusFilter.Any
                    || (parameters.Status == WSUSUpdateStatusFilter.Needed && Count(computers, update, NeededStatuses) > 0)
                    || (parameters.Status == WSUSUpdateStatusFilter.Failed && Count(computers, update, WSUSUpdateStatus.Failed) > 0)
                    || (parameters.Status == WSUSUpdateStatusFilter.Installed && Count(computers, update, WSUSUpdateStatus.Installed) > 0))
                .Select(update => ToUpdate(computers, update)).ToList();
        }

        /// <summary>The updates whose title, description or KB article holds the text.</summary>
        public WSUSSearchUpdatesResult SearchUpdates(WSUSSearchUpdatesParameters parameters)
        {
            string text = parameters?.Text ?? string.Empty;
            return new WSUSSearchUpdatesResult
            {
                Text = text,
                Updates = UpdateServer.Read(server =>
                {
                    List<Computer> computers = Computers(server);
                    return server.Updates
                        .Where(update => Holds(update.Title, text) || Holds(update.Description, text) || Holds(update.KBArticle, text))
                        .Select(update => ToUpdate(computers, update)).ToList();
                })
            };
        }

        public WSUSUpdateDetails GetUpdateDetails(string id)
        {
            return UpdateServer.Read(server =>
            {
                Update update = server.Updates.FirstOrDefault(item => item.Id == id) ?? throw new ArgumentException("No update has the id " + id + ".");
                List<Computer> computers = Computers(server);
                return new WSUSUpdateDetails
                {
                    Id = update.Id,
                    Title = update.Title,
                    Description = update.Description,
                    KBArticle = update.KBArticle,
                    Classification = update.Classification,
                    ReleaseDate = update.ReleaseDate,
                    ApprovalState = ApprovalState(update),
                    ApprovedGroups = server.Groups.Where(group => update.Approvals.Any(approval => approval.GroupId == group.Id)).Select(group => ToGroup(computers, group)).ToList(),
                    NeededCount = Count(computers, update, NeededStatuses),
                    InstalledCount = Count(computers, update, WSUSUpdateStatus.Installed),
                    FailedCount = Count(computers, update, WSUSUpdateStatus.Failed)
                };
            });
        }

        /// <summary>The groups of a computer; every group when no computer is given.</summary>
        public WSUSComputerGroups GetComputerGroups(string computerId)
        {
            return new WSUSComputerGroups
            {
                Groups = UpdateServer.Read(server =>
                {
                    List<Computer> computers = Computers(server);
                    return server.Groups
                        .Where(group => string.IsNullOrWhiteSpace(computerId) || server.Computers.Any(computer => computer.Id == computerId && computer.GroupIds.Contains(group.Id)))
                        .Select(group => ToGroup(computers, group)).ToList();
                })
            };
        }

        public void ExecuteApproveUpdateCommand(WSUSUpdateApprovalParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }
            UpdateServer.Approve(parameters.UpdateId, parameters.GroupId, parameters.Action.ToString());
        }

        public void ExecuteApproveUpdatesCommand(WSUSUpdatesApprovalParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }
            foreach (string updateId in parameters.UpdateIds ?? new List<string>())
            {
                UpdateServer.Approve(updateId, parameters.GroupId, parameters.Action.ToString());
            }
        }

        public void ExecuteDeclineUpdateCommand(string updateId)
        {
            UpdateServer.Decline(updateId);
        }

        public void Dispose()
        {
            EnableSynchronizationFinishedNotification = false;
        }

        /// <summary>The computers that count: those of downstream servers only where the settings include them.</summary>
        private static List<Computer> Computers(UpdateServerData server)
        {
            bool includeDownstream = RuntimeSettings.WSUSIncludeDownstreamComputers;
            return server.Computers.Where(computer => includeDownstream || !computer.Downstream).ToList();
        }

        private static WSUSComputer ToComputer(UpdateServerData server, Computer computer)
        {
            List<WSUSUpdateStatus> states = server.Updates.Where(update => !update.Declined).Select(update => Status(computer, update.Id)).ToList();
            int needed = states.Count(NeededStatuses.Contains);
            int failed = states.Count(state => state == WSUSUpdateStatus.Failed);
            return new WSUSComputer
            {
                Id = computer.Id,
                Name = computer.Name,
                IPAddress = computer.IPAddress,
                OSDescription = computer.OSDescription,
                LastReportedStatusTime = computer.LastReportedStatusTime,
                NeededCount = needed,
                FailedCount = failed,
                Status = !computer.LastReportedStatusTime.HasValue ? WSUSComputerStatus.NotReported
                    : failed > 0 ? WSUSComputerStatus.HasErrors
                    : needed > 0 ? WSUSComputerStatus.NeedsUpdates
                    : WSUSComputerStatus.UpToDate
            };
        }

        private static WSUSComputerGroup ToGroup(List<Computer> computers, ComputerGroup group)
        {
            return new WSUSComputerGroup { Id = group.Id, Name = group.Name, ComputerCount = computers.Count(computer => computer.GroupIds.Contains(group.Id)) };
        }

        private static WSUSUpdate ToUpdate(List<Computer> computers, Update update)
        {
            return new WSUSUpdate
            {
                Id = update.Id,
                Title = update.Title,
                KBArticle = update.KBArticle,
                Classification = update.Classification,
                ReleaseDate = update.ReleaseDate,
                ApprovalState = ApprovalState(update),
                NeededCount = Count(computers, update, NeededStatuses),
                FailedCount = Count(computers, update, WSUSUpdateStatus.Failed)
            };
        }

        private static WSUSUpdateApprovalState ApprovalState(Update update)
        {
            return update.Declined ? WSUSUpdateApprovalState.Declined
                : update.Approvals.Count > 0 ? WSUSUpdateApprovalState.Approved
                : WSUSUpdateApprovalState.NotApproved;
        }

        /// <summary>How many of the computers that count have the update in one of the states; none for a declined update.</summary>
        private static int Count(List<Computer> computers, Update update, params WSUSUpdateStatus[] states)
        {
            return update.Declined ? 0 : computers.Count(computer => states.Contains(Status(computer, update.Id)));
        }

        private static WSUSUpdateStatus Status(Computer computer, string updateId)
        {
            UpdateState state = computer.Updates.FirstOrDefault(item => item.UpdateId == updateId);
            return state != null && Enum.TryParse(state.Status, out WSUSUpdateStatus status) ? status : WSUSUpdateStatus.Unknown;
        }

        private static Synchronization LastSynchronization(UpdateServerData server)
        {
            return server.History.LastOrDefault(run => run.EndTime.HasValue);
        }

        private static WSUSSynchronizationResult Result(Synchronization run)
        {
            return Enum.TryParse(run.Result, out WSUSSynchronizationResult result) ? result : WSUSSynchronizationResult.Unknown;
        }

        private static bool Holds(string value, string text)
        {
            return value != null && value.IndexOf(text ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void CheckSynchronizations(object state)
        {
            foreach (Synchronization run in UpdateServer.Read(server => server.History.Where(item => item.EndTime.HasValue).ToList()))
            {
                lock (sync)
                {
                    if (checkTimer == null || !finishedSynchronizations.Add(run.Id))
                    {
                        continue;
                    }
                }
                SynchronizationFinished?.Invoke(new WSUSSynchronizationFinishedArguments
                {
                    ErrorText = run.Error,
                    SynchronizationDetails = new WSUSSynchronizationDetails { Result = Result(run), NewUpdates = run.NewUpdates, RevisedUpdates = run.RevisedUpdates, ExpiredUpdates = run.ExpiredUpdates }
                });
            }
        }
    }
}
