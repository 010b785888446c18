namespace Brimerel.Xcalibur.Common.Models.Queue
{
    /// <summary>Defines a Job Item.</summary>
    public class JobItem : JobItemHeader
    {
        #region Fields
        /// <summary>
        /// Held by reference; the job does not copy the work item.
        /// </summary>
        private WorkItemBase _workItem;

        #endregion

        /// <summary>Constructor to create a new job Item</summary>
        public JobItem(WorkItemBase workItem)
        {
            // Null is accepted without a check.
            _workItem = workItem;
        }

        #region Properties

        /// <summary>Gets or sets the work item for this job.</summary> 
        public WorkItemBase WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }

        #endregion

    }
}
