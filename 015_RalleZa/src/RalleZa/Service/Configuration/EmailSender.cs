using System;
using System.Net;
using System.Net.Mail;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Sends e-mail through the SMTP server of the e-mail settings: the files the agent is asked
    /// to mail, and the manager's test message.
    /// </summary>
    public class EmailSender
    {
        private readonly string server;
        private readonly int port;
        private readonly bool useSsl;
        private readonly string username;
        private readonly string password;
        private readonly string fromAddress;
        private readonly string fromName;
        private readonly int timeoutSeconds;
        private readonly int retryCount;

        /// <summary>
        /// Without a user name the server is used without signing in. A timeout of 0 keeps the
        /// client's own; retryCount more attempts follow a failed one.
        /// </summary>
        public EmailSender(string server, int port, bool useSsl, string username, string password, string fromAddress, string fromName, int timeoutSeconds = 0, int retryCount = 0)
        {
            this.server = server;
            this.port = port;
            this.useSsl = useSsl;
            this.username = username;
            this.password = password;
            this.fromAddress = fromAddress;
            this.fromName = fromName;
            this.timeoutSeconds = timeoutSeconds;
            this.retryCount = retryCount;
        }

        /// <summary>
        /// Sends one message, with a copy to cc and the files attached when given. Returns null
        /// when it was sent, else the error of the last attempt.
        /// </summary>
        public Exception Send(string toAddress, string toName, string subject, string body, string cc = null, string[] attachments = null)
        {
            Exception error = null;
            for (int attempt = 0; attempt <= retryCount; attempt++)
            {
                try
                {
                    using (var message = new MailMessage(new MailAddress(fromAddress, fromName), new MailAddress(toAddress, toName)))
                    using (var client = new SmtpClient(server, port))
                    {
                        message.Subject = subject;
                        message.Body = body;
                        if (!string.IsNullOrEmpty(cc))
                        {
                            message.CC.Add(cc);
                        }
                        foreach (string file in attachments ?? new string[0])
                        {
                            message.Attachments.Add(new Attachment(file));
                        }
                        client.EnableSsl = useSsl;
                        if (!string.IsNullOrEmpty(username))
                        {
                            client.Credentials = new NetworkCredential(username, password);
                        }
                        if (timeoutSeconds > 0)
                        {
                            client.Timeout = timeoutSeconds * 1000;
                        }
                        client.Send(message);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            }
            return error;
        }
    }
}
