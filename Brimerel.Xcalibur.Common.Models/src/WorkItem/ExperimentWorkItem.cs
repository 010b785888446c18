namespace Brimerel.Xcalibur.Common.Models.WorkItem
{
    /// <summary>
    /// A queue item that can be processed by the experiment workflow.
    /// </summary>
    public class ExperimentWorkItem : WorkflowWorkItemBase
    {
        /// <summary>
        /// Construct a new default workitem
        /// </summary>
        public ExperimentWorkItem(string workflow, int version, object data) : base(workflow, version, data)
        {
            // Base constructor runs first, so derived classes may overwrite this type.
            this.WorkItemType = WorkItems.StandardItem;
        }
    }
}
