/*
 * Holds immutable job counts of succeeded, failed and running jobs, plus the last completed
 * status. Equality compares only the three counts, and Clone builds a new instance with the same
 * values.
 */
using System;

namespace Renraro.Model
{
	public class JobStatusCounters : IEquatable<JobStatusCounters>, ICloneable
    {
		public readonly int Succes;
		public readonly int Failed;
        public readonly int Running;
        public readonly JobStatus LastCompletedStatus;

		/// <summary>
		/// Example: 3 succeeded and 2 failed give Completed = 5; running jobs are not included.
		/// </summary>
		public int Completed => Succes + Failed;

        public JobStatusCounters (int succes, int failed, int running, JobStatus lastJobStatus)
		{
			Succes = succes;
	        Failed = failed;
            Running = running;
            LastCompletedStatus = lastJobStatus;
		}

		public object Clone()
        {
            return new JobStatusCounters(Succes, Failed, Running, LastCompletedStatus);
        }
        public JobStatusCounters CloneJobStatusCounters()
        {
            return this.Clone() as JobStatusCounters;
        }

        /// <summary>
        /// LastCompletedStatus is left out, so counters that differ only in that status compare
        /// equal.
        /// </summary>
        public bool Equals(JobStatusCounters other)
        {
            return other != null && (Succes == other.Succes && Failed == other.Failed && Running == other.Running);
        }

        public override string ToString()
        {
            return $"Succes: {Succes} - Failed: {Failed} - Running: {Running}";
        }
	}
}
