using System.Diagnostics.CodeAnalysis;

namespace Brimerel.Xcalibur.Common.Models.Workflow
{
    /// <summary>
    /// Encapsulates the context for executing a workflow, 
    /// including all the details of each sample
    /// and items that have been added or skipped.
    /// </summary>
    public abstract class WorkflowContextBase
    {
        /// <summary>
        /// Gets or sets whether the workflow has been terminated due to an error
        /// </summary>
        public bool IsTerminated { get; set; }
    }
}
