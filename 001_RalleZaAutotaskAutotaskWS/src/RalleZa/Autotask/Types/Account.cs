/*
 * Plain data types for accounts and queues, filled from the web service results.
 */
namespace RalleZa.Autotask.Types
{
    public class Account
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    public class Queue
    {
        public Queue(string value, string label)
        {
            Value = value;
            // With a null label, Label takes the Value, e.g. new Queue("5", null) has Label "5".
            Label = label ?? value;
        }

        public string Value { get; set; }

        public string Label { get; set; }
    }
}
