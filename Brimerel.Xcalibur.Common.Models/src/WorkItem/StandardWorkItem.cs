namespace Brimerel.Xcalibur.Common.Models.WorkItem
{
    /// <summary>
    /// A queue item that can be processed by the standard workflow.
    /// </summary>
    public class StandardWorkItem : ExperimentWorkItem
    {
        /// <summary>
        /// Construct a new default workitem
        /// </summary>
        public StandardWorkItem(string workflow, int version, object data) : base(workflow, version, data)
        {
            // Same value the base constructor already set.
            this.WorkItemType = WorkItems.StandardItem;
        }
    }
}
