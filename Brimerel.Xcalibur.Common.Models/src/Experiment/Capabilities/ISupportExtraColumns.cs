using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// An interface that the Acquisition Method implements to support extra columns.
    /// </summary>
    public interface ISupportExtraColumns
    {
        /// <summary>
        /// Gets the default extra columns dictionary with Key as the column name of
        /// the Value which defines the default information about the extra column.
        /// </summary>
         IDictionary<string, ExtraColumnInfo> DefaultExtraColumns { get; }
    }
}
