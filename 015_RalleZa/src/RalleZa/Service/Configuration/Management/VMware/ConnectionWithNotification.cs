using System;
using System.Collections.Generic;
using System.Threading;
using RalleZa.Types;
using Alarm = RalleZa.Service.Configuration.Management.VMware.Types.Alarm;

namespace RalleZa.Service.Configuration.Management.VMware
{
    /// <summary>
    /// The agent's connection: while NotificationsCheckEnabled it checks the triggered alarms once a
    /// minute (first at once) and raises AlarmsTriggered with those not reported before, red ones
    /// with NotifyAlerts and yellow ones with NotifyWarnings; with EnableLiveView each check also
    /// reads the topology again, so the warmed calls stay current.
    /// </summary>
    public class ConnectionWithNotification : Connection
    {
        private const int CheckInterval = 60000;
        private readonly object timerSync = new object();
        private readonly HashSet<string> reported = new HashSet<string>();
        private Timer timer;
        private bool notificationsCheckEnabled;
        private bool enableLiveView;

        public ConnectionWithNotification(string server, string userName, string password)
            : base(server, userName, password)
        {
        }

        public event Action<List<Alarm>> AlarmsTriggered;

        public bool NotifyWarnings { get; set; }

        public bool NotifyAlerts { get; set; }

        public bool NotificationsCheckEnabled
        {
            get { return notificationsCheckEnabled; }
            set { notificationsCheckEnabled = value; UpdateTimer(); }
        }

        public bool EnableLiveView
        {
            get { return enableLiveView; }
            set { enableLiveView = value; UpdateTimer(); }
        }

        public override void Dispose()
        {
            lock (timerSync)
            {
                timer?.Dispose();
                timer = null;
            }

            base.Dispose();
        }

        private void UpdateTimer()
        {
            lock (timerSync)
            {
                bool wanted = notificationsCheckEnabled || enableLiveView;
                if (wanted && timer == null)
                {
                    timer = new Timer(state => Check(), null, 0, CheckInterval);
                }
                else if (!wanted && timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        private void Check()
        {
            try
            {
                if (enableLiveView)
                {
                    GetTopologyCold();
                }

                if (!notificationsCheckEnabled)
                {
                    return;
                }

                var triggered = new List<Alarm>();
                foreach (VMwareAlarm alarm in GetAlarms(null, VMwareItemType.All, VMwareAlarmFilterType.All, null).Alarms)
                {
                    bool wanted = (alarm.State == VMwareAlarmState.Red && NotifyAlerts) || (alarm.State == VMwareAlarmState.Yellow && NotifyWarnings);
                    if (wanted && !alarm.Acknowledged && reported.Add(alarm.Identifier))
                    {
                        triggered.Add(new Alarm { Identifier = alarm.Identifier, Name = alarm.Name, IsAlarm = alarm.State == VMwareAlarmState.Red });
                    }
                }

                if (triggered.Count > 0)
                {
                    AlarmsTriggered?.Invoke(triggered);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Trace(LogSource, ex);
            }
        }
    }
}
