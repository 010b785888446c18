namespace Brimerel.Xcalibur.Common.Models.Queue
{
    /// <summary>
    /// Defines the priority for the job item in the queue based on which item gets moved up in the queue.
    /// </summary>
    public enum JobPriority : int
    {
        /// <summary>
        /// Indicates low priority for the job item in the queue.
        /// </summary>
        Low = 0,

        /// <summary>
        /// Indicates the normal priority for the job item in the queue.
        /// </summary>
        Normal = 1,

        /// <summary>
        /// Indicates the highest priority that a job item in the queue can get.
        /// </summary>
        High = 2,
    }
}
