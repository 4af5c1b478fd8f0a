using System;

namespace RalleZa.WSB.Types
{
    public class WSBJob
    {
        public string JobType { get; set; }

        public string JobState { get; set; }

        public string CurrentOperation { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public bool IsSuccessful { get; set; }

        public string ErrorDescription { get; set; }
    }
}
