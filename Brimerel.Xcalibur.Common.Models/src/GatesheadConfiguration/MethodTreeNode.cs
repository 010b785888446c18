using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents a Method Tree Node.</summary>
    public class MethodTreeNode
    {
        /// <summary>Initializes a new instance of the <see cref="MethodTreeNode"/> class.</summary>
        public MethodTreeNode()
        {
            // Initialized so Copy and callers can add to it without a null check.
            Children = new List<MethodTreeNode>();
        }

        /// <summary>Gets or sets the type.</summary>
        /// <value>The type.</value>
        public MethodTreeType Type { get; set; }

        /// <summary>Gets or sets the name.</summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>Gets or sets the children.</summary>
        /// <value>The children.</value>
        public List<MethodTreeNode> Children { get; set; }

        /// <summary>Copies the specified source.</summary>
        /// <param name="source">The source.</param>
        public void Copy(MethodTreeNode source)
        {
            // Appends the same child references (a shallow copy) to any existing children and does
            // not clear them first, so copying twice duplicates entries.
            Children.AddRange(source.Children);
        }
    }
}
