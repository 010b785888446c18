using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Brimerel.Xcalibur.Common.Models.Queue;

namespace Brimerel.Xcalibur.Common.Models.Workflow
{
    /// <summary>
    /// Encapsulates the context for executing a generic workflow
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class GenericContext : WorkflowContextBase
    {
        /// <summary>
        /// Construct a new generic context object
        /// and initialize the items
        /// </summary>
        /// <param name="items"></param>
        public GenericContext(IList<object> items)
        {
            // The given list is kept as is and shared with the caller. Items has no setter, so it
            // cannot be replaced later.
            this.Items = items;
        }

        /// <summary>
        /// Parameterless form starts with an empty, modifiable list.
        /// </summary>
        public GenericContext()
        {
            // Empty list, so Items is never null through this constructor.
            this.Items = new List<object>();
        }

        /// <summary>
        /// Need to be set
        /// </summary>
        public int CurrentIndex { get; set; }

        /// <summary>
        /// Need to be set
        /// </summary>
        public IList<object> Items { get; }
    }
}
