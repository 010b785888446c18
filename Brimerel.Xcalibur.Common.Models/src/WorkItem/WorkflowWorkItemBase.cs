using Newtonsoft.Json;
using Brimerel.Xcalibur.Common.Models.Queue;


namespace Brimerel.Xcalibur.Common.Models.WorkItem
{
    /// <summary>
    /// Base class for WorkflowWorkItems
    /// </summary>
    public abstract class WorkflowWorkItemBase : WorkItemBase
    {
        /// <summary>
        /// Gets or sets a value indicating which workflow to execute
        /// </summary>
        public string Workflow { get; set; }

        /// <summary>
        /// Gets or sets the workflow's expected version
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets the workflow instance defined by this workitem
        /// </summary>
        public string WorkflowId { get; set; }

        /// <summary>
        /// Construct the workItem
        /// </summary>
        public WorkflowWorkItemBase(string workflow, int version, object data)
        {
            // Data is serialized to JSON at construction, so later changes to the data object are
            // not seen. Null data serializes to "null".
            this.Workflow = workflow;
            this.Version = version;
            this.JsonParametersString = JsonConvert.SerializeObject(data);
        }
    }
}
