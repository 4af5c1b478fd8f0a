using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;

namespace RalleZa.Types
{
    /// <summary>
    /// An alert the agent raises: its type, the identifier that blocks its repeats, its priority,
    /// the lines the server renders and the values it is about.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(SupportRequestNotification))]
    public class Notification
    {
        private List<NotificationMessage> messages = new List<NotificationMessage>();

        public Notification()
        {
            DateTime = DateTime.UtcNow;
        }

        public Notification(NotificationType type)
            : this(type, null, null)
        {
        }

        public Notification(NotificationType type, string identifier)
            : this(type, identifier, null)
        {
        }

        public Notification(NotificationType type, NotificationPriority priority)
            : this(type, null, priority)
        {
        }

        /// <summary>
        /// Without an identifier the type's value is the identifier, so all such alerts of one type
        /// share one block; without a priority the type's default applies.
        /// </summary>
        public Notification(NotificationType type, string identifier, NotificationPriority? priority)
            : this()
        {
            Type = type;
            Identifier = string.IsNullOrEmpty(identifier) ? type.NativeValue : identifier;
            Priority = priority ?? type.DefaultPriority;
        }

        public NotificationType Type { get; set; }

        /// <summary>
        /// The type on the wire, by its value.
        /// </summary>
        [DataMember(Name = "Type")]
        private string TypeValue
        {
            get { return Type == null ? null : Type.NativeValue; }
            set { Type = NotificationType.Parse(value); }
        }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public NotificationPriority Priority { get; set; }

        /// <summary>
        /// When the notification was made, in UTC.
        /// </summary>
        [DataMember]
        public DateTime DateTime { get; set; }

        [DataMember]
        public string ComputerIdentifier { get; set; }

        [DataMember]
        public NotificationMessage[] NotificationMessages
        {
            get { return messages.ToArray(); }
            set { messages = new List<NotificationMessage>(value ?? new NotificationMessage[0]); }
        }

        /// <summary>
        /// The values the alert is about, typed.
        /// </summary>
        [DataMember]
        public NotificationParameters NotificationParameters { get; set; }

        /// <summary>
        /// The same values as JSON.
        /// </summary>
        [DataMember]
        public string Parameters { get; set; }

        /// <summary>
        /// Adds the message as the title. A message added as title and as body stays two lines.
        /// </summary>
        public void AddTitle(NotificationMessage message)
        {
            messages.Add(message.As(MessageType.TITLE));
        }

        public void AddMessage(NotificationMessage message)
        {
            messages.Add(message.As(MessageType.INFO));
        }

        internal void Add(NotificationMessage message)
        {
            messages.Add(message);
        }

        public void FillParameters(NotificationParameters parameters)
        {
            NotificationParameters = parameters;
            this.FillParametersString(parameters);
        }

        /// <summary>
        /// The content's fingerprint (hex SHA-256 of type, identifier, priority, lines and
        /// values): two notifications with the same hash say the same thing, whenever and from
        /// wherever they were made.
        /// </summary>
        public string GetHash()
        {
            StringBuilder text = new StringBuilder();
            text.Append(TypeValue).Append('\n').Append(Identifier).Append('\n').Append((int)Priority).Append('\n');
            foreach (NotificationMessage message in messages)
            {
                text.Append(message.MessageType).Append(':').Append(message.Template).Append(':').Append(message.Count)
                    .Append(':').Append(string.Join("\u001f", message.Parameters)).Append('\n');
            }
            text.Append(Parameters);
            using (SHA256 sha = new SHA256CryptoServiceProvider())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
