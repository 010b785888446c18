namespace Brimerel.Xcalibur.Common.Models.Queue
{
    using System;


    /// <summary>
    /// Event data for a change to the job collection. Position is meaningful only for Remove.
    /// </summary>
    public class JobItemCollectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the JobItem for which this event is related.
        /// </summary>      
        public JobItemHeader JobItem { get; set; }

        /// <summary>
        /// Gets or sets the change to item
        /// </summary>
        public ChangeOperation Operation { get; set; }

        /// <summary>
       /// Gets or sets the position of the job for Remove operation
        /// </summary>
        public int Position { get; set; }

    }
}
