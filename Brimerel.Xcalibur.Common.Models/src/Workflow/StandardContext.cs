namespace Brimerel.Xcalibur.Common.Models.Workflow
{
    /// <summary>
    /// Encapsulates the context for executing an standard workflow
    /// </summary>
    public class StandardContext : ExperimentWorkflowContextBase
    {
        /// <summary>
        /// Index of the injection that is being currently processed
        /// This is set from the WorkflowWorkitem
        /// </summary>
        public int CurrentIndex { get; set; }

        /// <summary>
        /// Constructs the standard context object.
        /// </summary>
        public StandardContext()
        {

        }

    }
}
