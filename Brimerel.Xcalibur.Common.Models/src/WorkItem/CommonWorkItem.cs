namespace Brimerel.Xcalibur.Common.Models.WorkItem
{
    /// <summary>
    /// A queue item that can be processed by the common workflow.
    /// </summary>
    public class CommonWorkItem : ExperimentWorkItem
    {
        /// <summary>
        /// Construct a new default workitem
        /// </summary>
        public CommonWorkItem(string workflow, int version, object data) : base(workflow, version, data)
        {
            // Overrides the StandardItem value set by the ExperimentWorkItem constructor, which
            // runs first.
            WorkItemType = WorkItems.CommonAcquireXItem;
        }
    }
}
