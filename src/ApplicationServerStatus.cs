/*
 * Bundles a liveness flag with job counters and an optional mention status; the constructor leaves
 * NotificationMentionStatus null.
 */
namespace Renraro.Model
{
    public class ApplicationServerStatus
    {
        public bool IsAlive { get; set; }
        public JobStatusCounters StatusCounters { get; set; }
        public NotificationStatus NotificationMentionStatus { get; set; }

        public ApplicationServerStatus(bool isAlive, JobStatusCounters statusCounters)
        {
            IsAlive = isAlive;
            StatusCounters = statusCounters;
        }
    }
}
