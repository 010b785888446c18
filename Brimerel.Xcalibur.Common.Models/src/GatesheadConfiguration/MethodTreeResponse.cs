using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents a Method Tree Response.</summary>
    public class MethodTreeResponse
    {
        /// <summary>Initializes a new instance of the <see cref="MethodTreeResponse"/> class.</summary>
        public MethodTreeResponse()
        {
            // Never null after construction, so Copy can append straight away.
            Root = new List<MethodTreeNode>();
        }

        /// <summary>Gets or sets the root.</summary>
        /// <value>The root.</value>
        public List<MethodTreeNode> Root { get; set; }

        public void Copy(MethodTreeResponse source)
        {
            // Shallow append: both responses share the node objects, and existing roots are kept.
            Root.AddRange(source.Root);
        }
    }
}
