using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// Capability for the GH instrument that also supplies its own built-in extra sequence column.
    /// </summary>
    public class GhInfoCapability : BaseCapability, ISupportExtraColumns
    {
        private IDictionary<string, ExtraColumnInfo> _builtInColumns;

        public enum GhRunMode
        {
            Basic,
            Tandem,
            Other
        }

        public enum GhFailOverMode
        {
            None,
            Standard
        }

        /// <summary>
        /// Builds the single built-in card position column with id 22 and defaults to one pump.
        /// </summary>
        public GhInfoCapability()
        {
            _builtInColumns = new Dictionary<string, ExtraColumnInfo>();
            // The key matches the column Name and the GhCardPosition property on GhInjectionData,
            // so indexer lookups by this name resolve.
            _builtInColumns.Add("GhCardPosition",
                new ExtraColumnInfo()
                {
                    Id = 22,
                    Name = "GhCardPosition",
                    Owner = "GhInfo",
                    DisplayName = "NanoCart\u202FPosition",
                    TypeToColumnPosition = 10,
                    Width = 100,
                    Visible = true,
                    ReadOnly = false,
                    DefaultEditorType = ColumnEditorType.Selection
                });

            NumberOfPumps = 1;
        }

        /// <summary>
        /// Information about how the instrument was configured to run
        /// </summary>
        public GhRunMode RunMode { get; set; }

        /// <summary>
        /// Communicates what type of failover mechanism to employ
        /// </summary>
        public GhFailOverMode FailOverMode { get; set; }

        /// <summary>
        /// Sets the number of pumps in the basic configuration
        /// </summary>
        public int NumberOfPumps { get; set; }

        /// <summary>
        /// Returns the live dictionary, not a copy; changes by callers affect this instance.
        /// </summary>
        public IDictionary<string, ExtraColumnInfo> DefaultExtraColumns => _builtInColumns;
    }
}
