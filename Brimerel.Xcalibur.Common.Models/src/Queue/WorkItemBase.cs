using Newtonsoft.Json;

namespace Brimerel.Xcalibur.Common.Models.Queue
{
    /// <summary>
    /// workItem common base
    /// </summary>
    public abstract class WorkItemBase
    {
        /// <summary>
        /// Gets the work item type.
        /// </summary>
        /// <value>The work item type.</value>
        public string WorkItemType { get; protected set; }

        /// <summary>
        /// Parameters of the work item as a JSON string.
        /// </summary>
        public string JsonParametersString { get; set; }
    }
}
