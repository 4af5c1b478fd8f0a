using System;
using System.Net.NetworkInformation;

namespace RalleZa.Types
{
    /// <summary>
    /// Pings one device. Each Start sends one echo request; OnReply then reports the round trip in
    /// milliseconds (-1 when no reply came), the device, the state given at creation and the reply
    /// status.
    /// </summary>
    public class PingResult : IDisposable
    {
        private const int TimeoutMilliseconds = 4000;

        private readonly object sync = new object();
        private readonly object state;
        private PingResponse response;
        private Ping ping;

        public PingResult(PingResponse response)
            : this(response, null)
        {
        }

        public PingResult(PingResponse response, object state)
        {
            this.response = response;
            this.state = state;
        }

        public event Action<long, PingResponse, object, string> OnReply;

        /// <summary>
        /// Points the next pings at the device's new settings.
        /// </summary>
        public void RefreshPingResponse(PingResponse newResponse)
        {
            lock (sync)
            {
                response = newResponse;
            }
        }

        /// <summary>
        /// Sends an echo request unless one is still under way.
        /// </summary>
        public void Start()
        {
            PingResponse target;
            lock (sync)
            {
                if (ping != null)
                {
                    return;
                }
                target = response;
                ping = new Ping();
                ping.PingCompleted += OnPingCompleted;
            }
            try
            {
                ping.SendAsync(target.Address, TimeoutMilliseconds, target);
            }
            catch (Exception ex) when (ex is PingException || ex is ArgumentException || ex is InvalidOperationException)
            {
                Finish(null);
                OnReply?.Invoke(-1, target, state, ex.Message);
            }
        }

        public void Dispose()
        {
            Finish(null);
        }

        private void OnPingCompleted(object sender, PingCompletedEventArgs e)
        {
            Finish(sender as Ping);
            PingResponse target = (PingResponse)e.UserState;
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null || e.Reply == null)
            {
                OnReply?.Invoke(-1, target, state, e.Error?.Message ?? IPStatus.Unknown.ToString());
                return;
            }
            long roundtrip = e.Reply.Status == IPStatus.Success ? e.Reply.RoundtripTime : -1;
            OnReply?.Invoke(roundtrip, target, state, e.Reply.Status.ToString());
        }

        private void Finish(Ping finished)
        {
            Ping current;
            lock (sync)
            {
                current = ping;
                if (current == null || (finished != null && finished != current))
                {
                    return;
                }
                ping = null;
            }
            current.PingCompleted -= OnPingCompleted;
            if (finished == null)
            {
                current.SendAsyncCancel();
            }
            current.Dispose();
        }
    }
}
