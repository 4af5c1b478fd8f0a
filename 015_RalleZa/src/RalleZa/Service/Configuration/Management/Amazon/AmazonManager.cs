using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.CloudManagement.Amazon;
using RalleZa.CloudManagement.Amazon.Types;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Management.Amazon
{
    /// <summary>
    /// The agent's Amazon manager over 002's AmazonConnection, with the access keys the manager
    /// saved (RuntimeSettings.AmazonAccessKeyID and AmazonSecretAccessKey), read again at each call.
    /// CheckForNotifications starts the alarm check, if it does not run yet: at once and then every
    /// minute it lists the alarms in alarm state of every region and raises OnAlarmsTriggered, once
    /// per region, with those not reported before; an alarm that left the alarm state is reported
    /// again when it comes back. ClearNotificationHistory stops the check and forgets what was
    /// reported.
    /// </summary>
    public class AmazonManager
    {
        private const string LogSource = "Amazon";
        private const int CheckInterval = 60000;
        private readonly object sync = new object();
        private readonly HashSet<string> reported = new HashSet<string>();
        private Timer timer;

        public event Action<AmazonAlarms> OnAlarmsTriggered;

        /// <summary>
        /// Throws with the reason when the regions cannot be listed.
        /// </summary>
        public AmazonRegions GetRegions()
        {
            Regions regions = GetConnection().ListRegions();
            if (regions.IsError)
            {
                throw new InvalidOperationException(regions.ErrorDescription);
            }
            return new AmazonRegions { Regions = regions.Names.Select(name => new AmazonRegion { Name = name }).ToList() };
        }

        public AmazonOverview GetOverview(string region)
        {
            Overview overview = GetConnection().GetOverview(region);
            return new AmazonOverview
            {
                Region = overview.Region,
                IsError = overview.IsError,
                ErrorDescription = overview.ErrorDescription,
                VirtualMachines = overview.VirtualMachines,
                Alarms = overview.Alarms
            };
        }

        public AmazonVirtualMachineInstances GetVirtualMachineInstances(string region)
        {
            return new AmazonVirtualMachineInstances
            {
                Region = region,
                Instances = GetConnection().ListVirtualMachineInstances(region)
                    .Select(instance => new AmazonVirtualMachineInstance { Identifier = instance.Id, Name = instance.Name, Status = ConvertStatus(instance.Status) })
                    .ToList()
            };
        }

        public AmazonVirtualMachineInstanceDetails GetVirtualMachineInstanceDetails(string region, string instanceId)
        {
            VirtualMachineInstanceDetails details = GetConnection().GetVirtualMachineInstanceDetails(region, instanceId);
            return new AmazonVirtualMachineInstanceDetails
            {
                Identifier = details.Id,
                Name = details.Name,
                Status = ConvertStatus(details.Status),
                InstanceType = details.InstanceType,
                ImageId = details.ImageId,
                AvailabilityZone = details.AvailabilityZone,
                PrivateIPAddress = details.PrivateIPAddress,
                PublicIPAddress = details.PublicIPAddress,
                LaunchTime = details.LaunchTime
            };
        }

        public void ExecuteVirtualMachineCommand(string region, string instanceId, AmazonVirtualMachineInstanceCommand command)
        {
            var connectionCommand = (VirtualMachineInstanceCommand)Enum.Parse(typeof(VirtualMachineInstanceCommand), command.ToString());
            GetConnection().ExecuteVirtualMachineCommand(region, instanceId, connectionCommand);
        }

        public AmazonAlarms GetAlarms(string region, bool onlyAlarms)
        {
            return ToAlarms(region, GetConnection().ListAlarms(region, onlyAlarms));
        }

        public AmazonAlarmDetails GetAlarmDetails(string region, string alarmName)
        {
            AlarmDetails details = GetConnection().GetAlarmDetails(region, alarmName);
            return new AmazonAlarmDetails
            {
                Identifier = details.Name,
                Status = ConvertStatus(details.Status),
                Description = details.Description,
                StateReason = details.StateReason,
                StateUpdated = details.StateUpdated,
                MetricName = details.MetricName,
                Namespace = details.Namespace,
                Threshold = details.Threshold,
                ComparisonOperator = details.ComparisonOperator
            };
        }

        public void CheckForNotifications()
        {
            lock (sync)
            {
                if (timer == null)
                {
                    timer = new Timer(state => Check(), null, 0, CheckInterval);
                }
            }
        }

        public void ClearNotificationHistory()
        {
            lock (sync)
            {
                timer?.Dispose();
                timer = null;
                reported.Clear();
            }
        }

        private void Check()
        {
            try
            {
                AmazonConnection connection = GetConnection();
                Regions regions = connection.ListRegions();
                if (regions.IsError)
                {
                    TraceLog.Trace(LogSource, regions.ErrorDescription);
                    return;
                }

                foreach (string region in regions.Names)
                {
                    List<Alarm> alarms = connection.ListAlarms(region, true);
                    var triggered = new List<Alarm>();
                    lock (sync)
                    {
                        if (timer == null)
                        {
                            return;
                        }
                        reported.RemoveWhere(key => key.StartsWith(region + "/", StringComparison.Ordinal) && !alarms.Any(alarm => key == region + "/" + alarm.Name));
                        triggered.AddRange(alarms.Where(alarm => reported.Add(region + "/" + alarm.Name)));
                    }

                    if (triggered.Count > 0)
                    {
                        OnAlarmsTriggered?.Invoke(ToAlarms(region, triggered));
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
        }

        private static AmazonAlarms ToAlarms(string region, List<Alarm> alarms)
        {
            return new AmazonAlarms
            {
                Region = new AmazonRegion { Name = region },
                Alarms = alarms.Select(alarm => new AmazonAlarm { Identifier = alarm.Name, Status = ConvertStatus(alarm.Status) }).ToList()
            };
        }

        /// <summary>The status lists of the connection and of the agent name the same states.</summary>
        private static AmazonVirtualMachineInstanceStatus ConvertStatus(VirtualMachineInstanceStatus status)
        {
            return (AmazonVirtualMachineInstanceStatus)Enum.Parse(typeof(AmazonVirtualMachineInstanceStatus), status.ToString());
        }

        private static AmazonAlarmStatus ConvertStatus(AlarmStatus status)
        {
            return (AmazonAlarmStatus)Enum.Parse(typeof(AmazonAlarmStatus), status.ToString());
        }

        private static AmazonConnection GetConnection()
        {
            return new AmazonConnection(RuntimeSettings.AmazonAccessKeyID, RuntimeSettings.AmazonSecretAccessKey);
        }
    }
}
