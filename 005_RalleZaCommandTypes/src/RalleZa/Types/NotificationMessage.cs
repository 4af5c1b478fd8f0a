using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// One line of a notification: a template the server renders in the reader's language, with
    /// its parameters, and where the line goes (title, body, or only the e-mail or alert box).
    /// </summary>
    [Serializable]
    [DataContract]
    public class NotificationMessage
    {
        public NotificationMessage()
        {
            Parameters = new string[0];
            NewLine = true;
        }

        public NotificationMessage(NotificationTemplate template, params string[] parameters)
            : this(template, true, parameters)
        {
        }

        /// <summary>
        /// count picks the template's singular or plural form.
        /// </summary>
        public NotificationMessage(NotificationTemplate template, int count, params string[] parameters)
            : this(template, true, parameters)
        {
            Count = count;
        }

        /// <summary>
        /// newLine false: the text continues the line of the message before it.
        /// </summary>
        public NotificationMessage(NotificationTemplate template, bool newLine, params string[] parameters)
        {
            Template = template;
            NewLine = newLine;
            Parameters = parameters ?? new string[0];
        }

        [DataMember]
        public NotificationTemplate Template { get; set; }

        [DataMember]
        public string[] Parameters { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public bool NewLine { get; set; }

        [DataMember]
        public MessageType MessageType { get; set; }

        internal NotificationMessage As(MessageType messageType)
        {
            NotificationMessage copy = (NotificationMessage)MemberwiseClone();
            copy.MessageType = messageType;
            return copy;
        }
    }
}
