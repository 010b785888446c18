using Brimerel.Xcalibur.Common.Models.Queue;

namespace Brimerel.Xcalibur.Common.Models.Workflow
{
    /// <summary>
    /// Encapsulates the context for executing a common workflow
    /// </summary>
    public class CommonContext : ExperimentWorkflowContextBase
    {
        /// <summary>
        /// Construct a common context object
        /// </summary>
        public CommonContext()
        {
        }
    }
}
