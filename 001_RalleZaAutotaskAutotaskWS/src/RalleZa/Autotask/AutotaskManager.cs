/*
 * Wraps a web service integration for creating tickets and listing accounts and queues. Every call
 * passes through DoIt, which builds a new AutotaskIntegration from the current URL, credentials
 * and proxy settings and then runs the given action on it. CreateTicket runs on its own thread and
 * only traces failures. GetAccounts and GetQueues run their work asynchronously and block the
 * caller for up to ten minutes. AccountId, QueueId, Username and Password are read when the work
 * runs, so set them before calling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AT = RalleZa.Autotask.AutotaskWS;
using RalleZa.Autotask.Types;
using ELLEDEX.Framework.Utils.Net;
using App = RalleZa;

namespace RalleZa.Autotask
{
    public class AutotaskManager
    {
        public string AccountId { get; set; }
        public string QueueId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        private readonly ProxySettings _proxy;
        private readonly bool _useDefaultProxy;

        private string _url;

        /// <summary>
        /// Address of the web service. A non-https address is where the zone lookup is asked; the
        /// https address of the zone found there replaces it. Set it before the first call.
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public AutotaskManager(ProxySettings proxy, bool useDefaultProxy)
        {
            _proxy = proxy;
            _useDefaultProxy = useDefaultProxy;
        }

        public void CreateTicket(string subject, string body, App.Types.NotificationPriority priority)
        {
            // The caller returns at once and exceptions are only traced, never rethrown. AccountId
            // and QueueId are read when the thread runs, not when CreateTicket is called.
            new Thread(() =>
            {
                Action<AutotaskIntegration> doIt = new Action<AutotaskIntegration>(it => it.CreateAtTicket(AccountId, QueueId, subject, body, priority));

                try
                {
                    DoIt(doIt);
                }
                catch (Exception ex)
                {
                    Trace("Failed to create ticket: " + ex);
                }
            }).Start();
        }

        /// <summary>
        /// Runs on the caller's thread, so unlike CreateTicket any exception reaches the caller.
        /// </summary>
        public void TestCreateTicket()
        {
            Action<AutotaskIntegration> doIt = new Action<AutotaskIntegration>(CreateTestTicket);
            DoIt(doIt);
        }

        public ICollection<Account> GetAccounts()
        {
            // The one-element array lets the lambda hand its result back to the waiting method;
            // innerException is captured the same way.
            var result = new ICollection<Account>[] { null };
            Exception innerException = null;
            Action getAccounts = () =>
            {
                try
                {
                    Action<AutotaskIntegration> doIt = it => result[0] = it.GetAccounts()
                        .Select(account => new Account { Id = account.id.ToString(), Name = Convert.ToString(account.AccountName) })
                        .OrderBy(account => account.Name)
                        .ToList();
                    DoIt(doIt);
                }
                catch (Exception ex)
                {
                    innerException = ex;
                }
            };
            var asyncResult = getAccounts.BeginInvoke(null, null);
            // On timeout the work keeps running in the background. Its later result or exception
            // is never read.
            if (asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(10)))
            {
                if (innerException != null)
                {
                    throw innerException;
                }
                // If the work finished without assigning a result, an empty array is returned
                // instead of null.
                return result[0] ?? new Account[0];
            }
            throw new Exception("Operation timed out");
        }

        public ICollection<Queue> GetQueues()
        {
            var result = new ICollection<Queue>[] { null };
            Exception innerException = null;
            Action getQueues = () =>
            {
                try
                {
                    Action<AutotaskIntegration> doIt = delegate (AutotaskIntegration it)
                    {
                        List<Queue> queues = new List<Queue>();
                        // Only fields named "QueueID" in the "Ticket" field list are used. Each
                        // picklist value that is an AT.PickListValue becomes a Queue, and any
                        // other value is skipped.
                        var entities = it.GetTicketFields("Ticket").Where(field => field.Name == "QueueID");
                        foreach (var statusField in entities)
                        {
                            foreach (var value in statusField.PicklistValues)
                            {
                                var v = value as AT.PickListValue;
                                if (v != null)
                                {
                                    queues.Add(new Queue(v.Value, v.Label));
                                }
                            }
                        }
                        // Sorting by Label works because Queue falls back to Value when no label
                        // is given.
                        result[0] = queues.OrderBy(queue => queue.Label).ToList();
                    };
                    DoIt(doIt);
                }
                catch (Exception ex)
                {
                    innerException = ex;
                }
            };
            var asyncResult = getQueues.BeginInvoke(null, null);
            if (asyncResult.AsyncWaitHandle.WaitOne(TimeSpan.FromMinutes(10)))
            {
                if (innerException != null)
                {
                    throw innerException;
                }
                return result[0] ?? new Queue[0];
            }
            throw new Exception("Operation timed out");
        }

        private void DoIt(Action<AutotaskIntegration> func)
        {
            var integrator = new AutotaskIntegration(_url, Username, Password, _proxy, _useDefaultProxy);
            if (string.IsNullOrWhiteSpace(_url) || !_url.ToLowerInvariant().StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
            {
                _url = integrator.GetUrlFromAT();
            }
            
            func(integrator);
        }

        private static void Trace(string msg)
        {
            App.Types.TraceLog.Trace("Autotask Manager", msg, false);
        }

        /// <summary>
        /// Uses a fixed subject and body with Low priority.
        /// </summary>
        private void CreateTestTicket(AutotaskIntegration integrator)
        {
            integrator.CreateAtTicket(AccountId, QueueId, "Test ticket", "This is a test ticket", App.Types.NotificationPriority.Low);
        }
    }
}
