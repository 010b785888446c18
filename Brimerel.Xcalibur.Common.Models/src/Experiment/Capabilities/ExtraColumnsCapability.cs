using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// Holds extra column definitions keyed by column name, starting empty.
    /// </summary>
    public class ExtraColumnsCapability : BaseCapability
    {
        public ExtraColumnsCapability()
        {
            Version = "1.0.0.0";
            ExtraColumns = new Dictionary<string, ExtraColumnInfo>();
        }

        /// <summary>
        /// Only this assembly can replace the dictionary; callers add to it in place.
        /// </summary>
        public IDictionary<string, ExtraColumnInfo> ExtraColumns { get; internal set; }
    }
}
