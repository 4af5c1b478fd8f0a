/*
 * Watches WMI for Win32_USBControllerDevice instances being created, deleted or modified, and
 * raises the argument-less OnUsbChanged event for each notification. Start builds and starts the
 * watcher, Stop halts it and Dispose releases it. Handlers are kept in one delegate field that is
 * updated without locks. WatchEvent invokes them on whatever thread WMI delivers EventArrived on.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;

namespace ELLEDEX.Framework.Utils.USB
{
    public sealed class PortWatch : IDisposable
    {
        #region Private Fields

        private ManagementEventWatcher LiveWatch;
        private UsbChaged mUsbChanged = default(UsbChaged);

        #endregion

        #region Events
        public delegate void UsbChaged();
        public event UsbChaged OnUsbChanged
        {
            // A compare-and-swap loop: the handler is combined with the list read earlier, and the
            // loop retries if another thread changed the field meanwhile, so concurrent
            // subscriptions are not lost.
            add
            {
                UsbChaged current = mUsbChanged;
                UsbChaged existing;

                do
                {
                    existing = current;
                    UsbChaged result =
                        (UsbChaged)Delegate.Combine(existing, value);
                    current =
                        Interlocked.CompareExchange(ref mUsbChanged, result, existing);
                }
                while (current != existing);
            }
            // Removal uses the same retry loop with Delegate.Remove, leaving the field null once
            // the last handler is gone.
            remove
            {
                UsbChaged current = mUsbChanged;
                UsbChaged existing;

                do
                {
                    existing = current;
                    UsbChaged result =
                        (UsbChaged)Delegate.Remove(existing, value);
                    current =
                        Interlocked.CompareExchange(ref mUsbChanged, result, existing);
                }
                while (current != existing);
            }
        }
        #endregion

        #region Pbulic Methods

        public void Start()
        {
            ManagementOperationObserver observer = new ManagementOperationObserver();

            ManagementScope scope = new ManagementScope("root/CIMV2");
            scope.Options.EnablePrivileges = true;

            WqlEventQuery query = new WqlEventQuery();
            query.EventClassName = "__InstanceOperationEvent";
            // WMI polls for instance changes every 3 seconds, so a notification can arrive up to
            // that long after the device change.
            query.WithinInterval = new TimeSpan(0, 0, 3);
            query.Condition = "TargetInstance ISA 'Win32_USBControllerDevice'";
            
            // Each Start makes a new watcher and keeps only the latest in LiveWatch, which is the
            // only one Stop and Dispose reach.
            LiveWatch = new ManagementEventWatcher(scope, query);
            LiveWatch.EventArrived += new EventArrivedEventHandler(WatchEvent);
            LiveWatch.Start();
            
        }

        public void Stop()
        {
            if (LiveWatch != null)
            {
                LiveWatch.Stop();
            }
        }

        #endregion

        #region Private Methods
        private void WatchEvent(object sender, EventArrivedEventArgs e)
        {
            if (mUsbChanged != null)
            {
                mUsbChanged.Invoke();
            }
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            try
            {
                // Any exception thrown while disposing the watcher is swallowed.
                if (LiveWatch != null)
                    LiveWatch.Dispose();
            }
            catch { }
        }
        #endregion
    }
}
